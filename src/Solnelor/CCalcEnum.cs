namespace Solnelor
{
    /// <summary>
    /// 計測値の区分
    /// </summary>
    enum PARAMATER
    {
        SPO2 = 0,
        PULSE = 1
    }

    /// <summary>
    /// 低下の深さ（SpO2ポイント）：2, 3, 4, 5以上
    /// </summary>
    enum LowSpo2Down
    {
        DOWN_2 = 2,
        DOWN_3 = 3,
        DOWN_4 = 4,
        OVER_DOWN = 5
    }

    /// <summary>
    /// 積算酸素飽和度分布：100から81までは1値1枠、80以下は最後の枠
    /// </summary>
    enum RateSpO2List_Data
    {
        STANDARD_SPO2 = 100,
        MAX_SPO2 = 80
    }

    /// <summary>
    /// 積算酸素飽和度分布の枠数
    /// </summary>
    enum RateSpO2List_array
    {
        MAX = 21
    }
}
