/*
 * Wraps PlayerPrefs as static save data. Flags are stored as ints 1 or 0, bag slots under "Item"
 * plus the slot number, and each puzzle's answers under a per-puzzle prefix plus an index. The
 * static fields at the top hold the current screen state as plain static fields, not PlayerPrefs
 * keys.
 */
using UnityEngine;

public class UserData : MonoBehaviour
{
    static public int selectedItem = 0;
    static public bool isDetail   = false;
    static public bool isDetail2  = false;
    static public bool showPopup  = false;
    static public bool isAnimation = false;
    static public int nowRoomNumber = 0;

    /// <summary>
    /// Item numbers of the bag, as given and taken by the rooms and close-ups.
    /// </summary>
    public enum Item
    {
        SafeKey = 1,
        Pliers = 2,
        Scissors = 3,
        Battery = 4,
        HandLight = 5,
        /// <summary>
        /// The numbers skip 6 and 10 to 12. Saved bag slots hold these raw ints, so renumbering
        /// would change the meaning of existing saves.
        /// </summary>
        ButtonLight = 7,
        HandleRed = 8,
        Gloves = 9,
        HandleBlue = 13,
        DoctorOfficeKey = 14,
    }

    public static bool GetFlag(string progress)
    {
        // A key that was never saved reads as false, so a fresh save starts with every flag off.
        return GetBool(progress, false);
    }

    public static void SetFlag(string progress, bool flag = true)
    {
        SetBool(progress, flag);
    }

    public static int GetInt(string name)
    {
        // A missing key returns PlayerPrefs' default of 0.
        return PlayerPrefs.GetInt(name);
    }

    public static void SetInt(string name, int number)
    {
        PlayerPrefs.SetInt(name, number);
    }

    public static int GetItemNumber(int itemBagNumber)
    {
        // Slot 2 reads the key "Item2". An unset slot returns 0, which no Item value uses.
        return PlayerPrefs.GetInt("Item" + itemBagNumber);
    }

    public static void SetItemNumber(int itemBagNumber, int itemNumber)
    {
        PlayerPrefs.SetInt("Item" + itemBagNumber, itemNumber);
    }

    public static int GetPlayCount()
    {
        return PlayerPrefs.GetInt("PlayCount");
    }

    public static void SetPlayCount()
    {
        // Reads, then writes: on a fresh save the first call stores 1.
        PlayerPrefs.SetInt("PlayCount", GetPlayCount() + 1);
    }

    public static bool IsGetNoReviewPopup()
    {
        return GetBool("GetNoReviewPopup", false);
    }

    public static void SetGetNoReviewPopup(bool flag = true)
    {
        SetBool("GetNoReviewPopup", flag);
    }

    public static int GetMedicineBoxKeyQuestAnswer(int number)
    {
        // With number 3 this reads the key "MedicineBoxKeyQuestNumber3". The other quest getters
        // and setters below follow the same prefix-plus-index scheme and default to 0.
        return PlayerPrefs.GetInt("MedicineBoxKeyQuestNumber" + number);
    }

    public static void SetMedicineBoxKeyQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("MedicineBoxKeyQuestNumber" + number, count);
    }

    public static int GetDeskQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("DeskQuestNumber" + number);
    }

    public static void SetDeskQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("DeskQuestNumber" + number, count);
    }

    public static int GetClockQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("ClockQuestNumber" + number);
    }

    public static void SetClockQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("ClockQuestNumber" + number, count);
    }

    public static int GetMirrorQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("MirrorQuestNumber" + number);
    }

    public static void SetMirrorQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("MirrorQuestNumber" + number, count);
    }

    public static int GetRightBoxQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("RightBoxQuestNumber" + number);
    }

    public static void SetRightBoxQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("RightBoxQuestNumber" + number, count);
    }

    public static int GetSafeQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("SafeQuestNumber" + number);
    }

    public static void SetSafeQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("SafeQuestNumber" + number, count);
    }

    private static bool GetBool(string key, bool defaultValue)
    {
        // Any stored value other than 1, not just 0, reads as false.
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
    }

    private static void SetBool(string key, bool value)
    {
        // Writes 1 for true and 0 for false, matching GetBool.
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

}
