/*
 * A database table row: an id plus atlas and item index pairs read from XML. A debug helper dumps
 * a parsed node tree to the Unity log.
 */
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;

namespace GameLogic
{
    public class Tag : DataBaseTable, IReader
    {
        public int Id;
        public List<ItemPair> ItemPairList;

        public Tag()
        {
        }

        public struct ItemPair
        {
            public string AtlasName;
            public int ItemIndex;
        }

        /// <summary>
        /// Replaces any earlier list, so reading twice does not accumulate items. Every "Item"
        /// child must carry atlasName and itemIndex; items keep their XML order, and duplicates are
        /// kept.
        /// </summary>
        public void Read(XmlNodeResult xmlNodeResult)
        {
            ItemPairList = new List<ItemPair>();
            Id = xmlNodeResult.Id;

            foreach (XmlNodeResult itemNode in xmlNodeResult.GetList("Item"))
            {
                string atlasName = itemNode.Get("atlasName").ValueString;
                int itemIndex = itemNode.Get("itemIndex").GetValueInt();

                ItemPairList.Add(new ItemPair {AtlasName = atlasName, ItemIndex = itemIndex});
            }
        }

        /// <summary>
        /// Recurses through the ValueDict children, indenting four more spaces per level. It logs
        /// name, value and id only when set, treating an id of 0 as unset.
        /// </summary>
        void Print(string offset, XmlNodeResult nodeResult)
        {
            if (nodeResult.ValueDict != null)
            {
                foreach (KeyValuePair<string, XmlNodeResult> kv in nodeResult.ValueDict)
                {
                    string line = offset + kv.Key;
                    if (kv.Value.Name != null)
                    {
                        line += " name=" + kv.Value.Name;
                    }
                    if (kv.Value.ValueString != null)
                    {
                        line += " value=" + kv.Value.ValueString;
                    }
                    if (kv.Value.Id != 0)
                    {
                        line += " id=" + kv.Value.Id;
                    }
                    Debug.Log(line);
                    Print(offset + "    ", kv.Value);
                }
            }
        }
    }
}
