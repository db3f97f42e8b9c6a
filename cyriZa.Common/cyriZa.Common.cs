namespace cyriZa.Common
{
    /// <summary>
    /// 页面更新
    /// </summary>
    public delegate void DatagridviewPagerUpdate();
    /// <summary>
    /// Listviewitem 翻页事件
    /// </summary>
    public delegate void ListviewitemPageUpdate();
    /// <summary>
    /// Listviewitem 翻页按钮双击事件
    /// </summary>
    public delegate void LvPage_Btn_MouseDoubleClick();
}
