/*
 * Tells barcode-scanner input apart from typing by timing keystrokes. Add stores each key with its
 * time in a static queue. Once the accumulated text ends with the termination string,
 * CheckQueueForBarcode walks the keys backwards and keeps those that arrived within 750 ms of the
 * following key. A recognised scan raises ItemScanned with the barcode as sender, and initialize
 * then empties the queue. All state is static and shared by every caller.
 */
using System;
using System.Collections;
using BLL;

namespace AssetManager.BLL;

public static class PressedKeyQueue
{
    /// <summary>
    /// The sender is the barcode string; the event args are null.
    /// </summary>
    public static event EventHandler ItemScanned;

    public enum KeySourceType
    {
        Main = 0,
        CheckOutPersonField = 1,
        CheckOutAssetField = 2,
        CheckInAssetField = 3,
        SearchSelectionFieldsForm = 4
    }

    #region Internal Vars

    /// <summary>
    /// Keyed by position 0, 1, 2 and so on, with PressedKeyInfo values; KeyPressCount is the next
    /// free position.
    /// </summary>
    private static Hashtable keyPressQueue;
    private static int keypresscount;
    private static string lastbarcode;
    private static bool itemscanned;

    /// <summary>
    /// Largest gap between two keys that still counts as scanner input.
    /// </summary>
    private static int maxScannerTimeBetweenKeyPress = 750;
    //in milliseconds.. this is kinda big

    private static string barcodeTerminationCharacter = "\r";
    private static string currentQueue;
    private static KeySourceType keySource = KeySourceType.Main;

    #endregion

    #region Constructors

    /// <summary>
    /// Builds the first empty queue before any member is used.
    /// </summary>
    static PressedKeyQueue()
    {
        if (keyPressQueue == null)
        {
            initialize();
        }
    }

    #endregion

    #region Properties

    public static KeySourceType KeySource
    {
        get => keySource;
        set => keySource = value;
    }

    public static string LastBarcode
    {
        get => lastbarcode;
        set => lastbarcode = value;
    }

    public static int KeyPressCount
    {
        get => keypresscount;
        set => keypresscount = value;
    }

    // Property to indicate if we think someone is
    // busy scanning a barcode or not..
    public static bool IsScanning
    {
        get
        {
            // True when the most recent key is less than 750 ms old.
            if (KeyPressCount <= 0) return false;
            var lastKeyPressTime = ((PressedKeyInfo)keyPressQueue[KeyPressCount - 1]).PressedTime;
            var elapsed = DateTime.Now.Subtract(lastKeyPressTime);
            return elapsed.TotalMilliseconds < maxScannerTimeBetweenKeyPress;
        }
    }

    public static string BarcodeTerminationCharacter
    {
        get => barcodeTerminationCharacter;
        set
        {
            // Turns backslash-letter text into control characters; for example, the four
            // characters \r\n become a carriage return followed by a line feed.
            value = value.Replace("\\r", "\r");
            value = value.Replace("\\n", "\n");
            value = value.Replace("\\t", "\t");
            barcodeTerminationCharacter = value;
        }
    }
    #endregion

    #region Methods

    public static void Add(PressedKeyInfo keyinfo)
    {
        //Free previous done barcodes
        if (keyPressQueue.ContainsKey(KeyPressCount))
        {
            // Reached only when the slot for the current count is already taken, for example after
            // KeyPressCount was lowered from outside. The old queue is dropped, since
            // Hashtable.Add would throw on the duplicate key.
            initialize();
        }

        //Log this keystroke
        keyPressQueue.Add(KeyPressCount, keyinfo);
        KeyPressCount++;
        currentQueue += keyinfo.PressedKey;

        //Check if we have a barcode now
        if (!currentQueue.EndsWith(BarcodeTerminationCharacter)) return;

        // Checked only once the accumulated text ends with the terminator; the queue is cleared
        // afterwards whatever the result.
        CheckQueueForBarcode();
        //Start over
        initialize();
    }

    public static void CheckQueueForBarcode()
    {
        //Reset
        LastBarcode = string.Empty;

        var lastKeyInfo = (PressedKeyInfo)keyPressQueue[KeyPressCount - 1];

        var curKeyTime = DateTime.MinValue;
        var curQueue = string.Empty;

        //Aggregate all timings and keys into the current sequence till we find the terminating character
        while (KeyPressCount > 0)
        {
            // Walks from the newest key back. With keys A, B and \r at 0, 100 and 200 ms, the
            // first step sees only \r and flags a scan. B and A, each 100 ms apart, are then
            // prepended, giving "AB".
            curQueue = lastKeyInfo.PressedKey + curQueue;
            var lastTimeKey = lastKeyInfo.PressedTime;

            TimeSpan ts;
            // On the first step curKeyTime is DateTime.MinValue, so the difference is negative and
            // always under the limit.
            ts = curKeyTime.Subtract(lastTimeKey);

            if (ts.TotalMilliseconds < maxScannerTimeBetweenKeyPress)
            {
                // If current queue contains enter (indicating end of stream of barcode)
                if (curQueue == BarcodeTerminationCharacter)
                {
                    // This is a scan..
                    itemscanned = true;
                    LastBarcode = string.Empty;
                }
                else
                {
                    // Continue building LastBarcode while the sequence is going...
                    LastBarcode = lastKeyInfo.PressedKey + LastBarcode;
                }
            }
            else
            {
                // A gap of 750 ms or more ends the walk, and the key before that gap is not added
                // to the barcode.
                KeyPressCount = 0;
            }

            curKeyTime = lastTimeKey;
            KeyPressCount--;
            // Once the count drops to 0 or below, this reads a missing key, which a Hashtable
            // returns as null, and the loop then ends.
            lastKeyInfo = (PressedKeyInfo)keyPressQueue[KeyPressCount - 1];
        }

        // A scan is only flagged when the newest key on its own equals the terminator.
        if (!itemscanned) return;
        Console.WriteLine(LastBarcode);

        ItemScanned?.Invoke(LastBarcode, null);
    }

    private static void initialize()
    {
        keyPressQueue = new Hashtable();
        KeyPressCount = 0;
        itemscanned = false;
        currentQueue = string.Empty;
    }

    #endregion
}
