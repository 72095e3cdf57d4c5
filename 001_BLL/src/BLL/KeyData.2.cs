using System;
using System.Collections;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Utility class to hold encrypted keys.  This class will store the encrypted value along
	/// with the decrypted value from the time it was loaded.  This prevents decrypting the 
	/// value on every access, but doesn't result in storing an unencrypted value in the 
	/// database where a user may change it.
	/// </summary>
	public static partial class KeyData
	{

		/// <summary>
		/// Adds a key to the date Hashtable immediately after it is read from the 
		/// database, unless the key is already present.
		/// </summary>
		/// <param name="encryptedKeyValue">The user's key.  This will be the value encrypted and placed in the database.</param>
		/// <param name="keyDate">The key's expiration date.</param>
		private static void addKeyDate(string encryptedKeyValue, DateTime keyDate)
		{
				// The first date stored for an encrypted key is kept, so a later read of the same
				// key leaves it unchanged. The check also stops Add from throwing on a duplicate
				// key.
				if (!encryptedKeyDates.ContainsKey(encryptedKeyValue))
					encryptedKeyDates.Add(encryptedKeyValue, keyDate);
		}
	}
}
