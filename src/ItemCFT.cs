// 颜色口味味道倍数/钻石消耗类
public class ItemCFT
{
    // 购买消耗的钻石数量
    public ulong ulPrice;
    // 倍数
    public float fMultiple;

    /// <summary>
    /// 颜色口味味道倍数/钻石消耗构造函数
    /// </summary>
    /// <param name="ulPrice">购买消耗的钻石数量</param>
    /// <param name="fMultiple">倍数</param>
    public ItemCFT(ulong ulPrice, float fMultiple)
    {
        this.ulPrice = ulPrice;
        this.fMultiple = fMultiple;
    }
}
