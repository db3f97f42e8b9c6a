/*
 * Manages asset intake records: the lt_wmsdata header row, its subsidiary item rows, its stored
 * images and the per-unit tag rows in lt_Stock, each reached through its own WarehouseBase
 * instance. Save and ImportExcel write a header and read the new row back through GetNewMWmsdata.
 * They then create one lt_Stock tag per unit of quantity, each with a number taken from GetNo. A
 * numeric LStatus gates changes: auditing moves a header from 0 to 1 and back, batch scrapping
 * moves it from 0 to 2 and removes its tags, and deletion is allowed only at 0 or 2. The remaining
 * methods query views to fill ListViews, paging controls and tag lists, and adjust single tag rows
 * by EPC.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.Model;
using cyriZa.DAL;

namespace cyriZa.DLL
{
    public class DLLStorages
    {
        /// <summary>
        /// Header rows of lt_wmsdata; GetNewMWmsdata also uses this instance's LastInsertedId to
        /// find a header that was just inserted.
        /// </summary>
        private readonly WarehouseBase<MWmsdata> warehouseBase=new WarehouseBase<MWmsdata>("lt_wmsdata");
        /// <summary>
        /// Subsidiary item rows, linked to a header by Lsuid; Save rewrites them for a header as
        /// one batch through this instance.
        /// </summary>
        private readonly WarehouseBase<MWmsdata_Subsidiary> warehouseBase_Subsidiary = new WarehouseBase<MWmsdata_Subsidiary>("lt_wmsdata_subsidiary");

        /// <summary>
        /// Image rows, linked to a header by Lsuid; Lsuid and LimageName together identify one
        /// image for reading and deleting.
        /// </summary>
        private readonly WarehouseBase<MWmsdata_Image> warehouseBase_Image = new WarehouseBase<MWmsdata_Image>("lt_wmsdata_image");

        /// <summary>
        /// Tag rows, one per physical unit, linked to a header by LAuid and identified by Lepc.
        /// </summary>
        private readonly WarehouseBase<MStock> warehouseBase_Stock = new WarehouseBase<MStock>("lt_Stock");

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(object value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g.
            // it's becomes it''s; null yields an empty string, and non-string values are passed
            // through ToString first.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 获取仓库单号
        /// </summary>
        /// <returns></returns>
        public string[] GetNo()
        {
            // Splits the comma-separated result of AppCommon.GetNumber; callers here read only
            // element [1], as the EPC of a new tag, so a result without a comma makes them throw
            // IndexOutOfRangeException.
            return AppCommon.GetNumber("lt_wmsdata", AppConfig.SysConfig.LPrefix).Split(',');
        }
        /// <summary>
        /// Saves one header with its item and image rows. On insert, NewLuid is read back from the
        /// new row and one tag is created per unit of Lqty. On update, NewLuid keeps mWmsdata.Luid,
        /// and a GetUpdate result of zero or less stops the method before any item or image row is
        /// touched. Any exception ends the method with its text in msg, and steps that already ran
        /// stay in place.
        /// </summary>
        public void Save(bool IsInsert, MWmsdata mWmsdata, List<MWmsdata_Subsidiary> mWmsdata_Subsidiaries, List<MWmsdata_Image> mWmsdata_Images, out string msg,out int NewLuid)
        {
            msg = "";
            NewLuid = mWmsdata.Luid;
            try
            {

                if (IsInsert)//新增
                {
                    warehouseBase.GetInsert(mWmsdata);
                    // Must follow the insert directly, because GetNewMWmsdata looks up the row by
                    // warehouseBase.LastInsertedId and so depends on this insert being the latest
                    // one made through warehouseBase.
                    NewLuid = this.GetNewMWmsdata().Luid;
                    msg = "新增成功！";
                    //多个资产标签
                    List<MStock> mStock = new List<MStock>();
                    // One tag per unit: Lqty 3 gives three MStock rows, each with its own GetNo
                    // call. Lqty 0 or less gives none, and SetStock then receives an empty list.
                    for (int j = 0; j < mWmsdata.Lqty; j++)
                    {
                        string LEPC = this.GetNo()[1];
                        MStock ms = new MStock
                        {
                            LAuid = NewLuid,
                            Lepc = LEPC,
                            LStatus = 0
                        };
                        mStock.Add(ms);
                    }
                    // Tags are written only on insert; an update that changes Lqty leaves the
                    // existing tags as they are.
                    this.SetStock(mStock);
                }
                else//修改
                {
                    if (warehouseBase.GetUpdate(mWmsdata, true) > 0)
                    {
                        msg = "修改成功！";
                    }
                    else
                    {
                        msg="修改失败，资产已审核！";
                        // Returning here skips the item and image rewrite, so an update that
                        // matched no row leaves the stored items unchanged.
                        return;
                    }
                }

                //建一个String类型的list列表。循环往这个list列表中添加保存数据的加sql脚本语句。
                List<string> sqlList = new List<string>();
                // Items are replaced rather than merged: the delete for this header is first in
                // the batch, followed by one insert per item, so an empty item list clears all
                // items of the header.
                sqlList.Add("delete from lt_wmsdata_subsidiary where Lsuid = " + NewLuid.ToString());//先删除
                string sql = "";
                for (int i = 0; i < mWmsdata_Subsidiaries.Count; i++)
                {
                    // Every value except the numeric Lsuid is quoted and escaped, Lqty and LAmount
                    // included, so those go to the database as string literals.
                    sql = string.Format(@"insert into lt_wmsdata_subsidiary (Lsuid,Ltype,Lname,LGuige,Lqty,LAmount,Lunit,Lpz,Lcf,Lremark) 
                                                 values ({0},'{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}')"
                                                 , NewLuid//Lsuid
                                                 , EscapeSql(mWmsdata_Subsidiaries[i].Ltype)
                                                 , EscapeSql(mWmsdata_Subsidiaries[i].Lname)
                                                 , EscapeSql(mWmsdata_Subsidiaries[i].LGuige)
                                                 , EscapeSql(mWmsdata_Subsidiaries[i].Lqty)
                                                 , EscapeSql(mWmsdata_Subsidiaries[i].LAmount)
                                                 , EscapeSql(mWmsdata_Subsidiaries[i].Lunit)
                                                 , EscapeSql(mWmsdata_Subsidiaries[i].Lpz)
                                                 , EscapeSql(mWmsdata_Subsidiaries[i].Lcf)
                                                 , EscapeSql(mWmsdata_Subsidiaries[i].Lremark));
                    sqlList.Add(sql);
                }
                // The delete and all inserts are handed over together as one list, in the order
                // they were added.
                warehouseBase_Subsidiary.SetExecuteSqlTransaction(sqlList);//执行传进来的语句

                //资产图片
                for (int i = 0; i < mWmsdata_Images.Count; i++)
                {
                    // SetFileImage binds the image bytes to the @FileImage parameter, while the
                    // name is escaped into the text. Images are only added here, one call each, so
                    // saving the same images again on update stores them again; removal goes
                    // through DeleteImage.
                    sql = string.Format("insert into lt_wmsdata_image (Lsuid,Limage,LimageName) values ({0},@FileImage,'{1}')", NewLuid, EscapeSql(mWmsdata_Images[i].LimageName));
                    warehouseBase_Image.SetFileImage(sql, mWmsdata_Images[i].Limage);
                }

            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
        }

        //批量插入入库单
        public string ImportExcel(DataTable dataTable, List<string> vals, List<string> clsName)
        {
            // Each DataTable row becomes one lt_wmsdata header plus its tags, inserted row by row.
            // If a later row throws or has no mapped column, the earlier rows stay saved and the
            // returned message gives the stop reason instead of a count.
            string msg = "";
            try
            {
                // Renames every source column whose name equals clsName[i] to vals[i], e.g. the
                // column named clsName[0] becomes vals[0] such as Lname; clsName needs at least as
                // many entries as vals.
                for (int i = 0; i < vals.Count; i++)
                {//映射关系表里面对应修改列名
                    for (int j = 0; j < dataTable.Columns.Count; j++)
                    {
                        if (clsName[i] == dataTable.Columns[j].ColumnName)
                        {
                            dataTable.Columns[j].ColumnName = vals[i];
                        }
                    }
                }
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    string LFileds = "";//列名字符串
                    string Vals = "";//插入的值字符串
                    // qty stays 1 and gd stays AppConfig.Current_dateN when the row has no Lqty or
                    // LGdate column.
                    int qty = 1;//默认插入一条
                    string gd = AppConfig.Current_dateN;//购置日期默认当天
                    //先只插入lt_wmsdata的列名
                    for (int j = 0; j < dataTable.Columns.Count; j++)
                    {
                        string cName = dataTable.Columns[j].ColumnName;
                        // Only columns whose name starts with an uppercase L go into lt_wmsdata.
                        // Unmapped columns keep their source names and are skipped unless those
                        // also start with L. An empty column name makes Substring throw.
                        if (cName.Substring(0, 1).Equals("L"))
                        {
                            if (cName.Equals("LGdate"))
                            {
                                // LGdate is kept out of the column list and reformatted to
                                // yyyy-MM-dd, then appended after LStatus at the end of the
                                // insert; a cell that Convert.ToDateTime cannot read throws and
                                // ends the import.
                                gd = Convert.ToDateTime(dataTable.Rows[i][j]).ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                LFileds += cName + ",";
                                Vals += "'" + EscapeSql(dataTable.Rows[i][j]) + "',";
                            }
                        }
                        // Lqty is both inserted as a column, since it starts with L, and parsed as
                        // the tag count; text that is not an integer throws.
                        if (cName.Equals("Lqty"))
                        {
                            qty = Convert.ToInt32(dataTable.Rows[i][j].ToString());
                        }
                    }
                    // A row with no L column stops the import with a hint to set the column
                    // mapping first; rows before it are already saved.
                    if (string.IsNullOrEmpty(LFileds))
                    {
                        msg = "请在映射关系表里面选择对应列名后再导入！";
                        return msg;
                    }
                    // For mapped columns Lname and Lqty with values Pen and 3, LFileds is
                    // Lname,Lqty, and Vals is 'Pen','3', so the statement becomes insert into
                    // lt_wmsdata (Lname,Lqty,LStatus,LGdate) values ('Pen','3',0,'<gd>'). The
                    // trailing comma of each string is followed by the fixed LStatus and LGdate
                    // parts.
                    string sql = string.Format(@"insert into lt_wmsdata ({0}LStatus,LGdate) values ({1}0,'{2}')", LFileds, Vals, gd);
                    warehouseBase.UpdateSql(sql);

                    // Reads the new header back the same way Save does, through
                    // warehouseBase.LastInsertedId, and uses its Luid as LAuid for the tags.
                    int NewLuid = this.GetNewMWmsdata().Luid;
                    //多个资产标签
                    List<MStock> mStock = new List<MStock>();
                    for (int j = 0; j < qty; j++)
                    {
                        string LEPC = this.GetNo()[1];
                        MStock ms = new MStock
                        {
                            LAuid = NewLuid,
                            Lepc = LEPC,
                            LStatus = 0
                        };
                        mStock.Add(ms);
                    }
                    this.SetStock(mStock);
                }

                // Reports the total row count; this is reached only when every row was processed.
                msg = dataTable.Rows.Count.ToString() + " 条 导入成功！";
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            return msg;
        }

        /// <summary>
        /// 获取新增的对象
        /// </summary>
        /// <returns></returns>
        public MWmsdata GetNewMWmsdata()
        {
            // Fetches the header whose Luid equals warehouseBase.LastInsertedId, so the result
            // reflects the latest insert made through that instance.
            return warehouseBase.GetEntity("select * from lt_wmsdata where Luid = " + warehouseBase.LastInsertedId);
        }

        /// <summary>
        /// 资产信息
        /// </summary>
        /// <param name="where"></param>
        /// <param name="lvdata"></param>
        /// <returns></returns>
        public void GetInfo(string where, ref ListView lvdata)
        {
            //列表顺序为   0             1           2           3           4           5           6           7          8            9              10         11       12        13           14（无）        15（无）  16               
            //           Luid,      Lno,      Lname,      Ltype,      Lclass,      LNewDate,     Lqty,    LPname,    LWnames,    LCnames,    LStatus,   Ltid     LUnitName  LSupName    Lcodeno    LModel       LUse             
            string sql = string.Format(@"select * from V_WmsData where 1=1 {0} ORDER BY LNewDate DESC", where);
            // where is appended verbatim after 1=1, so callers pass an empty string or a fragment
            // starting with and; rows come newest LNewDate first.
            DataTable dt = warehouseBase.GetDataTable(sql);
            foreach (DataRow row in dt.Rows)
            {
                // The first cell shows view column 1, the Lno number, and Tag keeps column 0, the
                // Luid, for later lookups.
                ListViewItem item = new ListViewItem(row[1].ToString());//序号     //1单号
                // Subitems take view columns 2 through lvdata.Columns.Count inclusive, which
                // together with the first cell gives one cell per ListView column: a ListView with
                // 5 columns reads view columns 1 to 5. The view needs at least that many columns.
                for (int i = 2; i < lvdata.Columns.Count + 1; i++)
                {
                    if (dt.Columns[i].ColumnName == "LStatus")
                    {
                        string status = row[i].ToString();
                        // Status 0 rows are blue, and status 2, the value GetPLScrapped sets, is
                        // red with strikeout; the cell shows the text from
                        // AppConfig.GetDocumentStatus rather than the number.
                        if (status == "0")
                        {
                            item.ForeColor = Color.Blue;
                        }
                        else if (status == "2")
                        {
                            item.Font = new Font("宋体", 11F, FontStyle.Strikeout);
                            item.ForeColor = Color.Red;
                        }
                        item.SubItems.Add(AppConfig.GetDocumentStatus(status));//状态
                    }
                    else
                    {
                        item.SubItems.Add(row[i].ToString());
                    }
                }
                item.Tag = row[0];
                lvdata.Items.Add(item);
            }
            lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// 打印获取的信息
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public void GetPrintInfo(string where, ref ListView lvdata)
        {
            //列表顺序为   0             1           2           3           4           5           6           7          8            9              10         11       12        13           14（无）        15（无）  16               
            //           Luid,      Lno,      Lname,      Ltype,      Lclass,      LNewDate,     Lqty,    LPname,    LWnames,    LCnames,    LStatus,   Ltid     LUnitName  LSupName    Lcodeno    LModel       LUse             
            string sql = string.Format(@"select * from v_zw_wmsdata where 1=1 {0} ORDER BY LNewDate DESC", where);
            // Same layout and column rule as GetInfo, but reads v_zw_wmsdata. Status 4, the value
            // GetScrapped writes to a tag, is struck out, and the status text comes from
            // GetEAssetsStatus.
            DataTable dt = warehouseBase.GetDataTable(sql);
            foreach (DataRow row in dt.Rows)
            {
                ListViewItem item = new ListViewItem(row[1].ToString());//序号     //1单号
                for (int i = 2; i < lvdata.Columns.Count + 1; i++)
                {
                    if (dt.Columns[i].ColumnName == "LStatus")
                    {
                        string status = row[i].ToString();
                        if (status == "0")
                        {
                            item.ForeColor = Color.Blue;
                        }
                        else if (status == "4")
                        {
                            item.Font = new Font("宋体", 11F, FontStyle.Strikeout);
                            item.ForeColor = Color.Red;
                        }
                        item.SubItems.Add(AppConfig.GetEAssetsStatus(status));//状态
                    }
                    else
                    {
                        item.SubItems.Add(row[i].ToString());
                    }
                }
                item.Tag = row[0];
                lvdata.Items.Add(item);
            }
            lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Luids"></param>
        /// <returns></returns>
        public string GetDelte(string Luids)
        {
            string msg = "";
            // Only headers in status 0 or 2 can be deleted; Luids is bound as the single @0
            // parameter value.
            string sql = "delete from lt_wmsdata where (LStatus =0 or LStatus =2) and  Luid = @0";
            // The item, image and tag rows are removed only when the header delete affected a row,
            // each in its own statement.
            if (warehouseBase.UpdateSql(sql, Luids) > 0)
            {
                //相关的其他表数据跟着删除
                sql = "delete from lt_wmsdata_subsidiary where Lsuid = @0";//子表;
                warehouseBase.UpdateSql(sql, Luids);
                sql = "delete from lt_wmsdata_image where Lsuid = @0";//图片;
                warehouseBase.UpdateSql(sql, Luids);
                sql = "delete from lt_stock where LAuid = @0";//标签记录;
                warehouseBase.UpdateSql(sql, Luids);
            }
            else
            {
                msg = "资产已审核，不能删除！";
            }
            return msg;
        }

        /// <summary>
        /// 报废
        /// </summary>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public string GetPLScrapped(string Luid)
        {
            string msg = "";
            // Scrapping is allowed only from status 0, so an audited or already scrapped header
            // matches no row and the failure message is returned.
            string sql = "update lt_wmsdata set LStatus = 2 where LStatus = 0 and Luid = @0";
            if (warehouseBase.UpdateSql(sql, Luid) > 0)
            {
                // After a successful update, all tags of the header are deleted through
                // GetDelStock with blg false, which needs Luid to parse as an int.
                msg = "报废成功！";
                //物品报废删除stock里对应的
                this.GetDelStock(int.Parse(Luid), false);
            }
            else
            {
                msg = "报废失败，资产已审核或已报废！";
            }
            return msg;
        }
        public string GetScrapped(string Lepc)
        {
            string msg = "";
            // Scraps one tag by EPC: every lt_stock row with that Lepc gets status 4 whatever its
            // current status, and success means at least one row matched.
            string sql = "update lt_stock set LStatus = 4 where  Lepc = '" + EscapeSql(Lepc) + "'";
            if (warehouseBase.UpdateSql(sql) > 0)
            {
                msg = "报废成功！";
            }
            else
            {
                msg = "报废失败，资产已审核或已报废！";
            }
            return msg;
        }
        /// <summary>
        ///审核
        /// </summary>
        /// <param name="IsSH"></param>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public string GetChecks(bool IsSH, int Luid, int Lqty)
        {
            string msg = "";
            // IsSH true moves a header from 0 to 1, and false moves it from 1 back to 0. The
            // status condition in each WHERE makes a repeated call affect no row and report
            // failure.
            if (IsSH)
            {
                string sql = "update lt_wmsdata set LStatus = 1 where LStatus = 0 and Luid = " + Luid;
                if (warehouseBase.UpdateSql(sql) > 0)
                {
                    msg = "审核成功！";
                }
                else
                {
                    msg = "审核失败，资产已审核或已报废！";
                }
            }
            else
            {
                string sql = "update lt_wmsdata set LStatus = 0 where LStatus = 1 and Luid = " + Luid;
                if (warehouseBase.UpdateSql(sql) > 0)
                {
                    msg = "反审核成功！";
                }
                else
                {
                    msg = "反审核失败，资产未审核或已出库/已报废！";
                }
            }
            return msg;
        }

        /// <summary>
        /// 获取编辑数据
        /// </summary>
        /// <param name="Luid"></param>
        /// <param name="mWmsdatas"></param>
        /// <param name="mWmsdata_Subsidiaries"></param>
        /// <param name="mWmsdata_Images"></param>
        public void GetUpdateData(int Luid, ref List<MWmsdata> mWmsdatas, ref List<MWmsdata_Subsidiary> mWmsdata_Subsidiaries, ref List<MWmsdata_Image> mWmsdata_Images)
        {
            // The ref lists are replaced with new lists from three queries keyed by Luid, not
            // filled.
            mWmsdatas = warehouseBase.FindList("select * from lt_wmsdata where Luid = " + Luid);
            mWmsdata_Subsidiaries = warehouseBase_Subsidiary.FindList("select * from lt_wmsdata_subsidiary where Lsuid = " + Luid);
            // Only Lsuid and LimageName are selected, so Limage stays unset here;
            // GetUpdateDataImage loads the bytes of one image when needed.
            mWmsdata_Images = warehouseBase_Image.FindList("select Lsuid,LimageName from lt_wmsdata_image where Lsuid = " + Luid);
        }

        /// <summary>
        /// 获取编辑数据图片
        /// </summary>
        /// <param name="Luid"></param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public byte[] GetUpdateDataImage(int Luid, string FileName)
        {
            string sql = String.Format("select Limage from lt_wmsdata_image where Lsuid = {0} and LimageName = '{1}'", Luid, EscapeSql(FileName));
            List<MWmsdata_Image> wmsdata_Images = warehouseBase_Image.FindList(sql);
            // Returns the first match; when no image has that Lsuid and name, indexing [0] throws
            // to the caller.
            return wmsdata_Images[0].Limage;
        }

        /// <summary>
        /// Reads the v_wmsdata view; within this class only GetMWmsdata uses it.
        /// </summary>
        private readonly WarehouseBase<MVWmsData> warehouseBase_MVWmsData = new WarehouseBase<MVWmsData>("v_wmsdata");
        /// <summary>
        /// 获取资产
        /// </summary>
        /// <param name="Lno"></param>
        /// <returns></returns>
        public List<MVWmsData> GetMWmsdata(string Lno, string Lclass)
        {
            //列表顺序为 0             1           2           3           4           5           6           7          8            9           10            11                
            //          Luid,      Lno,      Lname,      Ltype,      Lclass,      Lgdate,     Lylq,    LWname,    LCname,    LPname,    Lprice,     Lunit    
            string sql = "select * from v_wmsdata where 1=1";
            // An empty Lno skips the text filter. Otherwise Lno is matched as a substring of Lno,
            // Lname or Ltype, e.g. A1 adds and (Lno like '%A1%' or Lname like '%A1%' or Ltype like
            // '%A1%'). Lclass works the same way on its own column, and both filters combine with
            // and.
            if (Lno != "") sql += string.Format(" and (Lno like '%{0}%' or Lname like '%{0}%' or Ltype like '%{0}%')", EscapeSql(Lno));
            if (Lclass != "") sql += " and Lclass like '%" + EscapeSql(Lclass) + "%'";//分类模糊查询，
            List<MVWmsData> mWmsdatas = warehouseBase_MVWmsData.FindList(sql);
            return mWmsdatas;//返回查询结果
        }

        /// <summary>
        /// 信息列名
        /// </summary>
        /// <returns></returns>
        public List<string> GetCxCloums()
        {
            // Thirteen headers, one for each column that GetStocks selects and in the same order;
            // changing either list shifts the headers against the data.
            List<string> list = new List<string>();
            list.Add("序号");
            list.Add("资产编号");
            list.Add("资产名称");
            list.Add("规格型号");
            list.Add("库存数量");
            list.Add("购置日期");
            list.Add("所在货区");
            list.Add("所在仓库");
            list.Add("存放货位");
            list.Add("资产用途");
            list.Add("供应商");
            list.Add("入库日期");
            list.Add("入库类型");
             return list;
        }
         /// <summary>
        /// 信息查询
        /// </summary>
        /// <param name="where"></param>
        /// <param name="listviewitemPage"></param>
        /// <returns></returns>
        public ListviewitemPage GetStocks(string where,ref ListviewitemPage listviewitemPage, ref ListviewitemPageUpdate listviewitemPageUpdate)
        {

            // nMax counts groups of LAuid and LRType using the same where fragment as the page
            // query, so the total matches the listed rows, one per group.
            listviewitemPage.nMax = Convert.ToInt32(warehouseBase.GetScalar(string.Format("select count(*) from (select LAuid from v_Stock_view where 1=1 {0} GROUP BY LAuid,LRType) t", where)));
            // KCqty is the number of tag rows in a group, that is, the units of one header with
            // one LRType.
            string sql = string.Format(@"select LAuid,Lno,Lname,Ltype,count(LAuid) AS KCqty,LGdate,Cname, Wname,Pname,LUse,SupName,LDateTime,LRType from v_Stock_view  where 1=1 ");
            if (where != "") sql += where;
            // limit offset,count: nCurrent is the offset and pageSize the row count, so 20 and 10
            // return grouped rows 21 to 30.
            sql += string.Format(" GROUP BY LAuid,LRType order by LDateTime desc limit {0},{1}", listviewitemPage.nCurrent, listviewitemPage.pageSize);

            DataTable dt = warehouseBase.GetDataTable(sql);
            List<string> clomn = this.GetCxCloums();
            for (int i = 0; i < clomn.Count; i++)
            {
                // Renames the first 13 result columns by position to the display headers from
                // GetCxCloums.
                dt.Columns[i].ColumnName = clomn[i];
            }
            
            listviewitemPage.dataTable = dt;
            listviewitemPage.listviewitemPageUpdate = listviewitemPageUpdate;
            listviewitemPage.LoadData(1);

            return listviewitemPage;
        }
        /// <summary>
        /// 更新Tid
        /// </summary>
        /// <param name="Luid"></param>
        /// <param name="EPC"></param>
        public void UpdateTid(int Luid, string EPC)
        {
            // Stores the EPC in the header's Ltid column.
            string sql = String.Format("update lt_wmsdata set Ltid = '{0}' where Luid = {1}", EscapeSql(EPC), Luid);
            warehouseBase.UpdateSql(sql);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="mWmsdata_Image"></param>
        public void DeleteImage(MWmsdata_Image mWmsdata_Image)
        {
            // Removes every image of the header that has this name.
            string sql = string.Format("delete from lt_wmsdata_image where Lsuid={0} and LimageName='{1}'", mWmsdata_Image.Lsuid, EscapeSql(mWmsdata_Image.LimageName));
            warehouseBase_Image.UpdateSql(sql);
        }

        /// <summary>
        /// 条码查询标签。
        /// </summary>
        /// <param name="Pno"></param>
        /// <returns></returns>
        public List<MStockView> GetMStocks(string Pno)
        {
            //同一个入库单下出现同一个Lepc则出现唯一标签绑定标识相同，导致通过条码查询标签是查询到多条记录。
            //2016-11-09修改视图，对资产标签分组，产生标签ID，保证唯一性
            WarehouseBase<MStockView> warehouseBase_view = new WarehouseBase<MStockView>("v_Stock_Detail");
            // Looks up tags by Pno in v_Stock_Detail through a WarehouseBase created on each call.
            string sql = string.Format(@"select * from v_Stock_Detail where Pno = '{0}'", EscapeSql(Pno));
            return warehouseBase_view.FindList(sql);
        }
        /// <summary>
        /// 插入标签表
        /// </summary>
        /// <param name="mStock"></param>
        public void SetStock(List<MStock> mStock)
        {
            // Inserts all given tag rows in one call; Save and ImportExcel pass one row per unit.
            warehouseBase_Stock.GetInsertList(mStock);
        }
        /// <summary>
        /// 删除stock标签
        /// </summary>
        /// <param name="LAuid"></param>
        /// <param name="blg"></param>
        /// <returns></returns>
        public string GetDelStock(int LAuid, bool blg)
        {
            string msg = "";
            // By default only the tags of LAuid are removed; blg true replaces the statement so
            // every lt_Stock row is deleted and LAuid is ignored. The returned message is always
            // empty.
            string sql = string.Format("delete from lt_Stock where LAuid = {0}", LAuid);
            //blg=true表示删除所有标签
            if (blg)
            {
                sql = "delete from lt_Stock";
            }

            warehouseBase_Stock.UpdateSql(sql);
            return msg;
        }

        /// <summary>
        /// 根据条件查询标签
        /// </summary>
        /// <param name="LAuid"></param>
        /// <returns></returns>
        public List<MStockView> GetWmsStocks(int LAuid)
        {
            WarehouseBase<MStockView> warehouseBase_view = new WarehouseBase<MStockView>("v_Stock_Detail");
            // Returns all tag rows of one header from v_Stock_Detail.
            string sql = String.Format(@"select * from v_Stock_Detail where LAuid = {0}", LAuid);
            return warehouseBase_view.FindList(sql);
        }

        /// <summary>
        /// 领用扫描的查询
        /// </summary>
        /// <param name="Lepcs"></param>
        /// <returns></returns>
        public List<MWmsdataUse> GetAssetsUse(string Lepcs)
        {

            // Lepcs is expected as already quoted items with one trailing character, such as
            // 'E1','E2', which becomes 'E1','E2' inside in (...); an empty string makes Substring
            // throw.
            Lepcs = Lepcs.Substring(0, Lepcs.Length - 1);
            //视图v_zw_wmsdata包含入库单信息，和资产状态下通过
            WarehouseBase<MWmsdataUse> warehouseBase_view = new WarehouseBase<MWmsdataUse>("v_zw_wmsdata");
            // For the requisition scan, only rows of v_zw_wmsdata with status 0 qualify.
            string sql = string.Format("select * from v_zw_wmsdata where LStatus =0 and Lepc in ({0})", Lepcs);
            return warehouseBase_view.FindList(sql);
        }


        /// <summary>
        /// 转移扫描的查询
        /// </summary>
        public List<MWmsdataUse> GetAssetsTransfer(string Lepcs)
        {
            //四表联合视图
            Lepcs = Lepcs.Substring(0, Lepcs.Length - 1);
            WarehouseBase<MWmsdataUse> warehouseBase_view = new WarehouseBase<MWmsdataUse>("v_stock_view");
            // Uses the same trimming and format as GetAssetsUse, but transfer candidates are rows
            // of v_stock_view with status 1.
            string sql = string.Format("select * from v_stock_view where LStatus =1 and Lepc in ({0})", Lepcs);
            return warehouseBase_view.FindList(sql);
        }

        /// <summary>
        /// 数量加1
        /// </summary>
        /// <param name="Lepc"></param>
        public void SetStockWqty(string Lepc)
        {
            // Adds one to LWqty on every lt_Stock row that has this EPC.
            string sql = string.Format("update lt_Stock set LWqty=LWqty+1 where Lepc = '{0}'", EscapeSql(Lepc));
            warehouseBase_Stock.UpdateSql(sql);
        }
    }
}
