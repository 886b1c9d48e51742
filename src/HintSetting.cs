/*
 * Serves hint text for a game's puzzles. Two static tables are keyed by hint ID, and each entry
 * holds a first hint, a second hint and a full answer. A single lookup method picks a table by the
 * current language setting. Both tables use the same IDs, 1 through 18, so any ID valid in one is
 * valid in the other. GetHintData copies the three strings of the chosen entry into a new
 * HintSettingBase and returns it, leaving the shared tables as they were.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The component holds no per-instance state. Every instance reads the same static tables, so
/// callers get identical hint content whichever HintSetting object they hold.
/// </summary>
public class HintSetting : MonoBehaviour
{
    /// <summary>
    /// Japanese hint table, keyed by hint ID from 1 to 18 with no gaps. Within each entry,
    /// hintFirst, hintSecond and answer go from least to most explicit for the same puzzle step.
    /// Being static, the table is built once for the type and shared by all instances.
    /// </summary>
    static Dictionary<int, HintSettingBase> hintSetting = new Dictionary<int, HintSettingBase>{
        {1, new HintSettingBase{hintFirst = "棚の針金を外しましょう", hintSecond="待合室の椅子の左のクッションを調べてみましょう", answer="待合室のクッションの下から鍵を入手し、金庫に使います。金庫からペンチを入手して、取手の針金に使いましょう" } },
        {2, new HintSettingBase{hintFirst = "救急箱の南京錠を外しましょう", hintSecond="待合室の椅子の右のクッションの中に何かが入っているようです", answer="棚の中からハサミを入手して、右側のクッションに使用すると「９７３」と書かれた紙が出てきます。南京錠に「９７３」と入力しましょう" } },
        {3, new HintSettingBase{hintFirst = "何か明りになるものを探しましょう", hintSecond="懐中電灯に救急箱から入手した電池を使用しましょう", answer = "通路の暗闇に懐中電灯を使用するとブレーカーが照らされます。ブレーカーをタップすると電気が着いて、向かって左側の扉から移動できるようになります" } },
        {4, new HintSettingBase{hintFirst = "机の引き出しの謎を解きましょう", hintSecond="机の引き出しの按钮と似たような形のものをどこかで見ませんでしたか？", answer= "右のベッドの枕の下のカプセルの上下の色と机の引き出しの按钮を合わせます。答案是上段「白、赤、橙、绿」下段「青、白、白、白」" } },
        {5, new HintSettingBase{hintFirst = "病室の窓のあたりをよく探してみましょう", hintSecond="病室の窓にある植木鉢から「長針」を入手して洗面台の時計に使用しましょう", answer= "引き出しの謎正解後に床に落ちた「按钮」をライトスタンドに使用するとライトがつき、照らされた暗号の紙から「09:30（21：30）」と読み取れますので、時計に入力しましょう" } },
        {6, new HintSettingBase{hintFirst = "廊下の左側壁の板を外しましょう", hintSecond="病室の窓枠の右下から「釘抜き」を入手しましょう", answer= "「取手」をベッドの間の棚（左）に使用して、棚の中から「ゴム手袋」を入手します。廊下の左側の壁の板に「釘抜き」を使用し、中の水槽に「ゴム手袋」を使用して「ピンセット」を入手しましょう" } },
        {7, new HintSettingBase{hintFirst = "洗面台の鏡の謎を解きましょう", hintSecond="洗面台の排水溝に「ピンセット」を使用して注射器を入手。左の棚の青色の液体の入った瓶に注射器を使用しましょう", answer= "どの瓶もラベルをよく見ると、数字が汚れている場所があります。その数字の順番に、鏡の下の按钮の色を変更します。答案是「绿、黄、紫、黒」" } },
        {8, new HintSettingBase{hintFirst = "棚の右側の扉を開けましょう", hintSecond="鏡の謎を解くと入手できる取手を棚（右）に使用しましょう", answer= "棚の中から「鍵」を入手して通路に行き、右側の扉に鍵を使用して中に入りましょう" } },
        {9, new HintSettingBase{hintFirst = "床の引き出しをよく調べてみましょう", hintSecond="引き出しの紙を3回タップすると「カッター」が入手できます", answer= "棚を覆っているビニールにカッターを使用すると、中身が調べられるようになります。「X光照片」「糸切りバサミ」と左側の綿の入ったシャーレから「有数字的按钮」を入手しましょう" } },
        {10, new HintSettingBase{hintFirst = "「有数字的按钮」をどこかに使いましょう", hintSecond="受付窓口の公衆電話に「有数字的按钮」を使用すると謎が解けるようになります。電話の按钮と配置が同じものをどこかで見ませんでしたか？", answer= "病室左の右側のベッドの枕の下にある錠剤シートがヒントです。答案是「７、４、１、５、３、６、９」の順に電話の按钮を押します。正解すると返却口から「赤色の按钮」が出てくるので入手しましょう" } },
        {11, new HintSettingBase{hintFirst = "ハンガーラックの白衣をよく調べてみましょう", hintSecond="右から2番目の白衣のポケットが糸で縫われているようです。", answer= "ビニールで覆われた棚の下段から「糸切バサミ」を入手して白衣のポケットに使用しましょう。「绿色の按钮」が入手できます" } },
        {12, new HintSettingBase{hintFirst = "廊下の右側にある箱の謎を解きましょう", hintSecond="「赤色の按钮」と「绿色の按钮」を箱に使用すると謎が解けるようになります。按钮と同じ「赤、青、绿、黄」の物はありませんか？", answer= "待合室の掲示板の折り紙の配置がヒントです。答案是「赤：一番上」　「青：一番下」　「黄：上から2番目」　「绿：下から2番目」" } },
        {13, new HintSettingBase{hintFirst = "本棚をよく調べてみましょう", hintSecond="本棚の上から3段目の本の間に按钮があります。押しても何も起こらない場合は、本棚の左下を調べてみましょう", answer= "廊下の箱の謎を解いて入手した「スパナ」を使用して金具を外します。その後で按钮を押しましょう" } },
        {14, new HintSettingBase{hintFirst = "病室正面の張り紙を調べてみましょう", hintSecond="一番左の張り紙をタップするとネジで止められた板が出現します", answer= "隠し部屋右側のトレイから「ドライバー」を入手して、張り紙の下の板に使用しましょう。壁の中から「红色十字架」が入手できます" } },
        {15, new HintSettingBase{hintFirst = "流し台の扉の十字の窪みにパーツをはめこみましょう", hintSecond="病室正面で入手した「红色十字架」を流し台の扉に使用しましょう", answer= "隠し部屋から「輸血パック」を入手して、流し台に輸血パックを使用すると「红色十字架」が入手できます。二つの红色十字架が窪みにはまると扉が開き、「コード」が入手できます" } },
        {16, new HintSettingBase{hintFirst = "隠し部屋の金庫の謎を解きましょう", hintSecond="「X光照片」を机の前のライトボックスに設置し、「コード」を繋いでライトをつけましょう", answer= "X光照片の目玉の向きと写真の大きさがヒントになります。答案是「右上、下、右、左」" } },
        {17, new HintSettingBase{hintFirst = "本棚の一番下の棚を調べてみましょう", hintSecond="本棚に立てかけられている「はしご」を玄関の右上の神棚の下に設置しましょう。", answer= "神棚の真ん中の空いている盃に「御神酒」を使用しましょう" } },
        {18, new HintSettingBase{hintFirst = "神棚の謎を解きましょう", hintSecond="隠し部屋のベッドの枕の下にある「五芒星の紙」がヒントです。もう一つのヒントは待合室の掲示板にあります", answer= "掲示板に貼られているカレンダーの印が付けられている日付の曜日を確認して、「五芒星の紙」にかかれている配置で按钮を順番に押していきます。答案是「上、右、左下、左、右下、左」" } }

    };

    /// <summary>
    /// Table used for every language value other than "Japanese". Its keys must mirror those of the
    /// Japanese table, because GetHintData indexes whichever table it picks with the same ID and
    /// never checks whether the key exists.
    /// </summary>
    static Dictionary<int, HintSettingBase> hintSetting_Overseas = new Dictionary<int, HintSettingBase>{
        {1, new HintSettingBase{hintFirst = "打开柜子门上的铁丝吧", hintSecond="调查候诊室的椅子上左边的坐垫吧", answer="从桌垫下拿到钥匙，打开保险柜吧。保险柜里有老虎钳，可以打把手上的铁丝哦" } },
        {2, new HintSettingBase{hintFirst = "打开急救箱上的密码锁吧", hintSecond="调查候诊室的椅子上右边的坐垫吧", answer="从柜子里拿到剪刀，对右侧的坐垫使用之后，会出来写着「973」的纸条。密码锁的密码就是「973」哦" } },
        {3, new HintSettingBase{hintFirst = "找找能照亮的东西吧", hintSecond="把急救箱里拿到的电池安装到手电筒上吧", answer = "对着漆黑的通道使用手电筒可以看到尽头的电闸开关。把电闸打开以后灯就会亮起来了，通道左边的可以" } },
        {4, new HintSettingBase{hintFirst = "解开书桌的抽屉上的谜题吧", hintSecond="书桌抽屉的按钮的形状相似的东西有没有在哪看到过呢？", answer= "右边床上的枕头下面，药丸胶囊上下的颜色和书桌按钮一一对应。答案是上方「白、红、橙、绿」下方「蓝、白、白、白」" } },
        {5, new HintSettingBase{hintFirst = "仔细调查一下病房的窗户部分吧", hintSecond="从病房的窗户的花盆里拿到「分针」，装到洗脸池旁的时钟上去吧", answer= "书桌的抽屉上的谜题解开后掉在地上的「按钮」还记得吗？把它按到台灯上，照亮暗号纸之后显示的时间为「09:30（21：30）」，输入时钟就能解开谜题了" } },
        {6, new HintSettingBase{hintFirst = "拆下走廊左边墙上的木板吧", hintSecond="病房窗台的右下方得到「取钉器」", answer= "用「取钉器」拆下走廊左边墙上的木板，里面有肮脏的水箱。用「把手」打开病床间的柜子的左门得到「橡胶手套」。使用「橡胶手套」从水箱中拿到「镊子」吧" } },
        {7, new HintSettingBase{hintFirst = "解开洗脸池的镜子的谜题吧", hintSecond="对洗脸池的下水口使用「镊子」可以拿到注射器。对左边架子上装液体的瓶子使用注射器吧", answer= "仔细看瓶子的标签，有被弄污的数字。按照数字的顺序将瓶子里液体的颜色，输入镜子下的按钮。答案是「绿、黄、紫、黑」" } },
        {8, new HintSettingBase{hintFirst = "打开右边的柜子门吧", hintSecond="镜子的谜题解开以后得到的把手对右门使用", answer= "在柜子里拿到「钥匙」，就可以打开通道右侧的门了" } },
        {9, new HintSettingBase{hintFirst = "仔细调查地上散落的抽屉吧", hintSecond="点击抽屉里的纸3次以后得到「裁纸刀」", answer= "使用裁纸刀切开药品架的厚塑料布，可以得到「X光照片」「裁缝剪刀」和放着棉花的培养皿里的「有数字的按钮」" } },
        {10, new HintSettingBase{hintFirst = "寻找可以使用「有数字的按钮」的地方吧", hintSecond="接待窗口的公共电话可以使用「有数字的按钮」。与电话的按钮的布局相似的什么东西是不是在哪里见过呢？", answer= "右边病床的枕头下面，药片板就是提示哦。答案是电话号码「7、4、1、5、3、6、9」。输入正确答案以后「红色的按钮」会从电话下面返币口掉出来哦" } },
        {11, new HintSettingBase{hintFirst = "仔细调查挂在衣架上的白大褂吧", hintSecond="右边第二件白大褂的口袋似乎被缝起来了哦。", answer= "被塑料布盖住的柜子里拿到「裁缝剪刀」对白大褂的口袋使用。得到「绿色按钮」" } },
        {12, new HintSettingBase{hintFirst = "解开走廊右边箱子的谜题吧", hintSecond="「红色按钮」和「绿色按钮」按到箱子上就可以操作了。和按钮的颜色「红、蓝、绿、黄」相同的东西有没有在哪见过呢？", answer= "候诊室的广告栏上的折纸就是提示。答案是「红：最上」「蓝：最下」「黄：上面开始第二段」「绿：下面开始第二段」" } },
        {13, new HintSettingBase{hintFirst = "仔细调查书架吧", hintSecond="书架上从上往下第3段的书本之间有个按钮。按下去没有反应的时候,先调查一下书架的左下角吧", answer= "用在走廊的箱子里找到的「扳手」把书架左下的固定金属扣打开。然后再按按钮吧" } },
        {14, new HintSettingBase{hintFirst = "调查一下病房书桌正面张贴的纸吧", hintSecond="点击最左边的纸的话会出现被螺丝固定的木板", answer= "隐藏房间右边的厕所可以找到「螺丝刀」，对着螺丝固定的木板使用。可以从墙壁中得到「红色十字架」" } },
        {15, new HintSettingBase{hintFirst = "在道具洗净池下面的十字凹槽处放入正确的道具吧", hintSecond="把病房正面得到的「红色十字架」放到凹槽处", answer= "在道具洗净池使用隐藏房间中拿到的「输血包」，可以得到另一个「红色十字架」。两个十字架都安装好以后，打开柜子门后拿到「电缆」" } },
        {16, new HintSettingBase{hintFirst = "打开隐藏房间里的保险柜吧", hintSecond="把「X光照片」放在灯箱上，然后连上「电缆」使其点亮", answer= "X光照片眼球的方向和照片的大小就是答案。答案是「右上、下、右、左」" } },
        {17, new HintSettingBase{hintFirst = "调查书柜最下面一层吧", hintSecond="拿到书架旁靠着的「梯子」后，把它放在玄关右边神龛下面。", answer= "在神龛中间的碟子里使用「御神酒」" } },
        {18, new HintSettingBase{hintFirst = "解开神龛的谜题吧", hintSecond="隐藏房间中枕头面的「五芒星的纸」就是提示喵。还有一个提示是在候诊室的公告栏上哦", answer= "仔细观察公告栏上贴着的日历上有标记的日子，按照「五芒星的纸」上配置的顺序按下按钮。答案是「上、右、左下、左、右下、左」" } }

    };

    /// <summary>
    /// Returns the hint entry for hintID in the current language. For an ID missing from the chosen
    /// table, such as 0 or 19, the Dictionary indexer throws KeyNotFoundException instead of
    /// returning null.
    /// </summary>
    public HintSettingBase GetHintData(int hintID)
    {
        // A new object is built on each call, so a caller that reassigns the returned fields
        // cannot change the entries stored in the shared static tables.
        HintSettingBase hintBase = new HintSettingBase();
        // The comparison is exact and case-sensitive. Only the string "Japanese" selects the
        // Japanese table, and any other value, such as "japanese" or null, falls through to the
        // other table.
        if (Initializer.language == "Japanese")
        {
            // Each field is looked up separately with the same key. For a missing key the first
            // lookup throws before any field is set, and the half-built object is discarded.
            hintBase.hintFirst = hintSetting[hintID].hintFirst;
            hintBase.hintSecond = hintSetting[hintID].hintSecond;
            hintBase.answer = hintSetting[hintID].answer;

        }
        else
        {
            // This is the same field-by-field copy as the Japanese branch, taken from the other
            // table. For hintID 2, the three strings of entry 2 in that table are copied into
            // hintBase.
            hintBase.hintFirst = hintSetting_Overseas[hintID].hintFirst;
            hintBase.hintSecond = hintSetting_Overseas[hintID].hintSecond;
            hintBase.answer = hintSetting_Overseas[hintID].answer;

        }
        // When the method returns rather than throws, the result is never null and all three
        // fields come from a single table entry.
        return hintBase;
    }
}

/// <summary>
/// Plain data holder for one hint entry. It serves both as the value type of the two tables and as
/// the copy handed back to callers.
/// </summary>
public class HintSettingBase {
    /// <summary>
    /// The fields are public and mutable. The tables fill all three for every ID, so a returned
    /// object never has a field left null by this class.
    /// </summary>
    public string hintFirst;
    public string hintSecond;
    public string answer;
}
