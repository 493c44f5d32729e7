namespace 七日杀工具集.Stack
{
    /// <summary>
    /// 一个物品或方块的叠加信息
    /// </summary>
    public class StackItem
    {
        /// <summary>
        /// 文件中的id
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 文件中的name
        /// </summary>
        public string IDName { get; set; }
        /// <summary>
        /// 语言文件中的显示名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 叠加数，没有叠加属性时为"0"
        /// </summary>
        public string StackNum { get; set; }
        public StackType Stacktype { get; set; }
    }
}
