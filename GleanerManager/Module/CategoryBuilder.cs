/*
 * Builds a TreeView hierarchy from the flat category list returned by the category service.
 * Category IDs encode their position: each level adds two characters to the parent's ID. Nodes are
 * matched to their parents this way, starting from an empty-tagged root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gleaner.IModel;
using System.Windows.Forms;
using Gleaner.IServices;

namespace GleanerManager.Module
{
    public class CategoryBuilder
    {
        private static ICategoryService svc = null;
        static readonly int CATEGORY_LENGTH = 2;
        /// <summary>
        /// Obtains the category service once for all static members.
        /// </summary>
        static CategoryBuilder()
        {
            svc = ServiceFatory.GetCategoryService();
        }

        /// <summary>
        /// 根据当前节点的NodeTag值，从所有类别列表里得到当前节点直接对应的子类别列表
        /// </summary>
        /// <param name="nodeTag">节点ID</param>
        /// <param name="allCateList">所有类别列表</param>
        /// <returns></returns>
        private static List<IGNCategory> GetChildrenCateList(string nodeTag, List<IGNCategory> allCateList)
        {       
                // A direct child is exactly two characters longer than its parent and starts with
                // it. With the root tag "" this yields "01", "02"; with "01" it yields "0101",
                // "0102", but not "010101". Results are sorted by ID.
                var cateList = from cate in allCateList where cate.CateID.Length == nodeTag.Length + CATEGORY_LENGTH && ( string.IsNullOrEmpty(nodeTag) ||cate.CateID.StartsWith(nodeTag))orderby (cate.CateID) select cate;

                return cateList.ToList();
        }

        public static TreeNode GetAllNodes()
        {
            List<IGNCategory> allCateList = svc.GetAllCategory();
            List<IGNCategory> childCateList = GetChildrenCateList(string.Empty, allCateList);
            TreeNode rootNode = new TreeNode();
            rootNode.Name = "Gleaner root";
            rootNode.Text = "GleanerRoot";
            // The empty tag marks the root, so its children are the two-character top-level IDs.
            rootNode.Tag = "";
            rootNode.ImageIndex = 0;

            //处理根节点
            return ProcessingTree(rootNode, ref childCateList, allCateList);
        }

        /// <summary>
        /// Recursively attaches every descendant below node. The ref list is reassigned on each
        /// call, but each foreach keeps enumerating the list it started with.
        /// </summary>
        private static TreeNode ProcessingTree(TreeNode node, ref List<IGNCategory> childCateList, List<IGNCategory> allCateList)
        {
            childCateList = GetChildrenCateList(node.Tag.ToString(), allCateList);
            foreach (var cate in childCateList)
            {
                TreeNode td = new TreeNode();
                td.Name = cate.CateID;
                td.Tag = cate.CateID;
                td.Text = cate.CateName;
                td.SelectedImageIndex = 2;
                node.Nodes.Add(ProcessingTree(td, ref childCateList, allCateList));
            }
            return node;
        }

        public static TreeNode BuildDefaultNode(string nodeText, string tag)
        {
            TreeNode newNode = new TreeNode();
            newNode.Text = nodeText;
            newNode.Name = tag;
            newNode.Tag = tag;
            newNode.SelectedImageIndex = 2;
            return newNode;
        }
    }
}
