/// <summary>
/// Plain data record for one tap text. An empty iconImage or se means none; continuation means the
/// text goes on under the id plus "Continuation" and a page number.
/// </summary>
public class TapTextSettingBase
{
    public string id;
    public int roomNumber;
    public string text;
    public string iconImage;
    public string se;
    public bool continuation;
}
