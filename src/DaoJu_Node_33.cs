/// <summary>
/// Plain data holder for one item record, with public fields and no behaviour. The id_libao,
/// num_libao and enum_libao arrays are separate fields, and nothing here keeps their lengths in
/// step.
/// </summary>
public class DaoJu_Node_33
{
    public int iType = 0;                               //物品类型
    public int itemId = 0;
    public int enumIndex = 0;
    public string textName;
    public string enum_name;
    public string iconName;
    public string iconName_bg;
    public string text_miaoShu;
    public string text_piaoZi;
    public int num = 0;
    public int[] jinbi_up;
    public float[] timeDelay;
    public float timeDelay_LevelUp;
    public int times_shiyong = 0;
    public string roleType_level;
    public string[] id_libao;
    public int[] num_libao;
    public int[] enum_libao;
    public int[] iValueRan;
    public int iZuanShi_LevelUp_Full = 0;
    public int iZuanShi_Sell = 0;
}
