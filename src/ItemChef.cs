// 厨师名称/解锁价格类
public class ItemChef
{
    // 厨师名称
    public string strChef;

    // 购买消耗的钻石数量
    public ulong ulPrice;

    /// <summary>
    /// 厨师名称/解锁价格构造函数
    /// </summary>
    public ItemChef(string strChef, ulong ulPrice)
    {
        this.strChef = strChef;
        this.ulPrice = ulPrice;
    }
}
