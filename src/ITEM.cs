/// <summary>
/// Item numbers, each the number in its name.
/// </summary>
public enum ITEM
{
    ITEM11_CLIP = 11,
    ITEM12_SYRINGE = 12,
    ITEM15_KNIFE = 15,
    ITEM16_BUTTONTEL = 16,
    ITEM17_PHOTO = 17,
    ITEM19_SCISSORS2 = 19,
    ITEM20_BUTTONGREEN = 20,
    ITEM22_BLOOD = 22,
    ITEM25_CROSS1 = 25,
    ITEM26_CROSS2 = 26,
    ITEM27_CODE = 27,
}
