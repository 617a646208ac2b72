namespace Telsavia.Tools
{
    class VTAccListData
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public VTAccListDataType Type { get; set; }
        /// <summary>
        /// Holds the selection state of one entry in the tree.
        /// </summary>
        public bool Selected { get; set; }
        /// <summary>
        /// Null for a top-level entry of the tree; otherwise it points to the entry above.
        /// </summary>
        public VTAccListData ParentData { get; set; }
    }
}
