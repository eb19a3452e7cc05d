/// <summary>
/// Columns of the common property rows (PublicData.List_Common_Data, Read_Data_Node.Enum_Common_Type).
/// </summary>
public enum Enum_StageStarData
{
    CommonProperty_AddValueEachLv = Read_Data_Node.Enum_Common_Type.每级增加,
    CommonProperty_MaxValue = Read_Data_Node.Enum_Common_Type.总等级,
    CommonProperty_Price = Read_Data_Node.Enum_Common_Type.升级价格,
}
