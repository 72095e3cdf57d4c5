/*
 * Records one typed character together with the local time it was created.
 */
namespace BLL
{
    public class PressedKeyInfo
    {
        public PressedKeyInfo(char keyChar)
        {
            PressedKey = keyChar;
            PressedTime = DateTime.Now;
        }

        public char PressedKey { get; set; }

        public DateTime PressedTime { get; set; }
    }
}
