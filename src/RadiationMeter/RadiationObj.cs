namespace RadiationMeter
{
    /// <summary>
    /// One reading of the meter, as AnalyzeData fills it and the list shows it.
    /// </summary>
    public class RadiationObj
    {
        //时间
        public string RadiationTime { get; set; }
        //辐射量
        public string RadiationData { get; set; }
        //单位
        public string RadiationUnit { get; set; }
        //功能
        public string RadiationFun { get; set; }
    }
}
