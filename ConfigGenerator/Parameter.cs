namespace ConfigGenerator
{
    /// <summary>
    /// Header hints for one script argument; DisplayType must name a ControlType, case ignored.
    /// </summary>
    public class Parameter
    {
        public string Label { get; set; }
        public string Description { get; set; }
        public string DisplayType { get; set; }
    }
}
