/*
 * Keeps one examination-result DataSet and one assist DataTable per account name, built the first
 * time each is requested and cached in dictionaries inside one shared instance. The result DataSet
 * holds three linked tables: Items has two top-level categories, ChildItems has a unit entry and a
 * keyword entry under each category, and Details rows point at one child entry through its (Type,
 * ParentType) pair. The reset and clear methods empty the cached objects in place instead of
 * replacing them, so the DataSet or table a caller already holds stays the cached one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Telsavia.Properties;

namespace Telsavia.DataSource
{
    class AccExaminationResultDataMgr
    {
        private static readonly object _lock = new object();
        /// <summary>
        /// Built eagerly, and nothing in this class sets it to null, so GetInstance returns this
        /// object.
        /// </summary>
        private static AccExaminationResultDataMgr _instance = new AccExaminationResultDataMgr();

        public static AccExaminationResultDataMgr GetInstance()
        {
            lock (_lock)
            {
                if (_instance == null)
                {
                    _instance = new AccExaminationResultDataMgr();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Entries are added on first request and are never removed here, only reset.
        /// </summary>
        private readonly Dictionary<string, DataSet> _dicAccExaminationResult = new Dictionary<string, DataSet>();
        private readonly Dictionary<string, DataTable> _dicAccAssistTable = new Dictionary<string, DataTable>();

        /// <summary>
        /// 获取指定账户的考核结果数据集
        /// </summary>
        /// <param name="accName"></param>
        /// <returns></returns>
        public DataSet GetAccExaminationResult(string accName)
        {
            // The first call for an account builds and caches a new DataSet, and later calls
            // return that same object, so every caller shares and sees the same data. A null name
            // makes the dictionary throw ArgumentNullException.
            DataSet result = null;

            //获取与账户对应的数据集
            if (!_dicAccExaminationResult.ContainsKey(accName))
            {
                result = new DataSet();
                InitDataSet(result);

                _dicAccExaminationResult.Add(accName, result);
            }
            else
            {
                result = _dicAccExaminationResult[accName];
            }

            return result;
        }

        /// <summary>
        /// 重置账户下的结果数据
        /// </summary>
        /// <param name="accName"></param>
        public void ResetAccExaminationResult(string accName)
        {
            if (_dicAccExaminationResult.ContainsKey(accName))
            {
                // Reset removes all tables and relations, so InitDataSet can add tables named
                // Items, ChildItems and Details again without a duplicate-name error. Table
                // references taken before the reset no longer belong to this DataSet. An unknown
                // account is ignored and gets no entry.
                _dicAccExaminationResult[accName].Reset();
                InitDataSet(_dicAccExaminationResult[accName]);
            }
        }

        /// <summary>
        /// 获取指定账户的辅助数据表
        /// </summary>
        /// <param name="accName"></param>
        /// <returns></returns>
        public DataTable GetAccAssistTable(string accName)
        {
            DataTable result = null;

            if (!_dicAccAssistTable.ContainsKey(accName))
            {
                // Created on first request with no rows; callers fill it in.
                result = GenerateAssistTable();

                _dicAccAssistTable.Add(accName, result);
            }
            else
            {
                result = _dicAccAssistTable[accName];
            }

            return result;
        }

        /// <summary>
        /// 清除账户下的辅助数据
        /// </summary>
        public void ClearAccAssistTable(string accName)
        {
            if (_dicAccAssistTable.ContainsKey(accName))
            {
                // Clear removes the rows but keeps the columns and the UnitId key. An unknown
                // account is ignored rather than created.
                _dicAccAssistTable[accName].Clear();
            }
        }

        static DataTable GenerateItemsTable()
        {
            DataTable items = new DataTable("Items");
            items.Columns.Add(new DataColumn("Name", typeof(string)));
            items.Columns.Add(new DataColumn("Count", typeof(Int32)));
            items.Columns.Add(new DataColumn("Type", typeof(ResultItemType)));
            items.Columns.Add(new DataColumn("Image", typeof(Bitmap)));

            // With Type as the key, each category can have only one row, and a second row with the
            // same Type throws ConstraintException. The key also makes Type unique, which the
            // Child relation needs on its parent side.
            items.PrimaryKey = new DataColumn[] { items.Columns["Type"] };

            DataRow row = items.NewRow();
            row["Name"] = "急需优化的项";
            row["Type"] = ResultItemType.Urgent;
            // Counts start at zero for each new or reset DataSet.
            row["Count"] = 0;
            row["Image"] = Resources.urgent;
            items.Rows.Add(row);

            row = items.NewRow();
            row["Name"] = "重点关注的项";
            row["Type"] = ResultItemType.KeyPoint;
            row["Count"] = 0;
            row["Image"] = Resources.keypoint;
            items.Rows.Add(row);

            return items;
        }

        static DataTable GenerateChildItemsTable()
        {
            DataTable childItems = new DataTable("ChildItems");
            childItems.Columns.Add(new DataColumn("Name", typeof(string)));
            childItems.Columns.Add(new DataColumn("Count", typeof(Int32)));
            childItems.Columns.Add(new DataColumn("Type", typeof(ResultChildItemType)));
            childItems.Columns.Add(new DataColumn("ParentType", typeof(ResultItemType)));

            // The composite key lets one child type appear once under each parent, so Unit sits
            // under both Urgent and KeyPoint, giving four rows in all. It also supplies the unique
            // parent columns that the Detail relation uses.
            childItems.PrimaryKey = new DataColumn[] { childItems.Columns["Type"], childItems.Columns["ParentType"] };

            DataRow row = childItems.NewRow();
            row["Name"] = "单元";
            row["Type"] = ResultChildItemType.Unit;
            row["ParentType"] = ResultItemType.Urgent;
            row["Count"] = 0;
            childItems.Rows.Add(row);

            row = childItems.NewRow();
            row["Name"] = "关键词";
            row["Type"] = ResultChildItemType.Word;
            row["ParentType"] = ResultItemType.Urgent;
            row["Count"] = 0;
            childItems.Rows.Add(row);

            row = childItems.NewRow();
            row["Name"] = "单元";
            row["Type"] = ResultChildItemType.Unit;
            row["ParentType"] = ResultItemType.KeyPoint;
            row["Count"] = 0;
            childItems.Rows.Add(row);

            row = childItems.NewRow();
            row["Name"] = "关键词";
            row["Type"] = ResultChildItemType.Word;
            row["ParentType"] = ResultItemType.KeyPoint;
            row["Count"] = 0;
            childItems.Rows.Add(row);

            return childItems;
        }

        static DataTable GenerateDetailsTable()
        {
            DataTable details = new DataTable("Details");
            details.Columns.Add(new DataColumn("Id", typeof(string)));
            details.Columns.Add(new DataColumn("Name", typeof(string)));
            details.Columns.Add(new DataColumn("PlanName", typeof(string)));
            details.Columns.Add(new DataColumn("PlanId", typeof(string)));
            details.Columns.Add(new DataColumn("UnitName", typeof(string)));
            details.Columns.Add(new DataColumn("UnitId", typeof(string)));
            details.Columns.Add(new DataColumn("Status", typeof(string)));
            details.Columns.Add(new DataColumn("Suggest", typeof(string)));
            // This column and GrandParentType together name one ChildItems row, so (Word, Urgent)
            // attaches a detail to the keyword entry under the urgent category.
            details.Columns.Add(new DataColumn("ParentType", typeof(ResultChildItemType)));
            details.Columns.Add(new DataColumn("GrandParentType", typeof(ResultItemType)));

            // Id must be unique, so a detail added twice with the same Id throws
            // ConstraintException.
            details.PrimaryKey = new DataColumn[] { details.Columns["Id"] };

            return details;
        }

        static DataTable GenerateAssistTable()
        {
            DataTable items = new DataTable("Assist");
            items.Columns.Add(new DataColumn("UnitId", typeof(string)));
            items.Columns.Add(new DataColumn("UnitTotalWordsCount", typeof(double)));
            items.Columns.Add(new DataColumn("UnitQualityLowWordsCount", typeof(double)));

            // Holds one row per unit, with both word counts stored as double.
            items.PrimaryKey = new DataColumn[] { items.Columns["UnitId"] };


            return items;
        }

        /// <summary>
        /// Assumes the DataSet is empty; tables must be added before the relations that refer to
        /// their columns.
        /// </summary>
        private static void InitDataSet(DataSet result)
        {
            DataTable items = GenerateItemsTable();
            result.Tables.Add(items);

            DataTable childItems = GenerateChildItemsTable();
            result.Tables.Add(childItems);

            DataTable details = GenerateDetailsTable();
            result.Tables.Add(details);

            // By default the relation also adds a foreign-key constraint, so a ChildItems row
            // whose non-null ParentType has no matching Items row is rejected.
            DataRelation dr = new DataRelation("Child", items.Columns["Type"], childItems.Columns["ParentType"]);
            result.Relations.Add(dr);

            // Columns pair up in order: the child Type matches the detail ParentType, and the
            // child ParentType matches the detail GrandParentType. The pairs must match in count
            // and type, or the constructor throws.
            dr = new DataRelation("Detail", new DataColumn[] { childItems.Columns["Type"], childItems.Columns["ParentType"] }, new DataColumn[] { details.Columns["ParentType"], details.Columns["GrandParentType"] });
            result.Relations.Add(dr);

        }
    }
}
