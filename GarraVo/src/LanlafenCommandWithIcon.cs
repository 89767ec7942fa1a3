/*
 * Reads and writes a tree of icon commands as XML. The XmlNode constructor fills the four
 * attributes, collects Ancestor child elements and recursively builds one child per MenuItem
 * element. Store reverses this on a given element, so a stored node can be loaded again. The
 * parameterless constructor leaves every property unset.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace GarraVo
{
    /// <summary>
    /// تعریف کنترل‌های گرافیکی و رویدادهای گرافیکی
    /// </summary>
    public class LanlafenCommandWithIcon
    {
        /// <summary>
        /// شماره دستور
        /// Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// موقعیت دستور در فهرست گرافیکی
        /// Index
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// عبارتی که در توضیح ابزارک نمایش داده می‌شود.
        /// ToolTipText
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// نام فایل تصویر برای آیکن ابزار
        /// IconFileName
        /// </summary>
        public string IconFileName { get; set; }

        public int AncestorsCount { get; set; }
        public int[] Ancestors { get; set; }

        public LanlafenCommandWithIcon[] Children { get; set; }

        /// <summary>
        /// Loads the specified node.
        /// </summary>
        /// <param name="node">The node.</param>
        public LanlafenCommandWithIcon(XmlNode node)
        {
            // Each attribute must exist and Id and Position must be integers, otherwise the access
            // or int.Parse throws.
            Id = int.Parse(node.Attributes["Id"].InnerText);
            Position = int.Parse(node.Attributes["Position"].InnerText);
            Text = node.Attributes["Text"].InnerText;
            IconFileName = node.Attributes["IconFileName"].InnerText;

            // A bare name selects only direct child elements, in document order.
            XmlNodeList ancestorNodes = node.SelectNodes("Ancestor");
            List<int> ancestors = new List<int>();
            foreach (XmlNode ancestorNode in ancestorNodes)
                ancestors.Add(int.Parse(ancestorNode.Attributes["AncestorId"].InnerText));

            // The count comes from the same list, so it equals Ancestors.Length after loading.
            AncestorsCount = ancestors.Count;
            Ancestors = ancestors.ToArray();

            List<LanlafenCommandWithIcon> children = new List<LanlafenCommandWithIcon>();
            // Each MenuItem is loaded by this same constructor, building the whole subtree depth
            // first.
            XmlNodeList childrenNodes = node.SelectNodes("MenuItem");
            foreach (XmlNode childrenNode in childrenNodes)
                children.Add(new LanlafenCommandWithIcon(childrenNode));
            // With no MenuItem elements Children stays null, not an empty array.
            if (children.Count == 0)
                Children = null;
            else
                Children = children.ToArray();
        }

        public LanlafenCommandWithIcon()
        {
        }

        /// <summary>
        /// New elements come from node.OwnerDocument, so node must belong to a document; storing
        /// twice into one element appends duplicate children.
        /// </summary>
        public void Store(XmlElement node)
        {
            node.SetAttribute("Id", Id.ToString());
            node.SetAttribute("Position", Position.ToString());
            node.SetAttribute("Text", Text);
            node.SetAttribute("IconFileName", IconFileName);

            // AncestorsCount is not written; loading recomputes it.
            if (Ancestors != null)
                foreach (var ancestor in Ancestors)
                {
                    var ancestorNode = node.OwnerDocument.CreateElement("Ancestor");
                    ancestorNode.SetAttribute("AncestorId", ancestor.ToString()); 
                    node.AppendChild(ancestorNode);
                }

            if (Children != null)
                foreach (var child in Children)
                {
                    // Each child fills its own MenuItem element, which the constructor reads back.
                    var childNode = node.OwnerDocument.CreateElement("MenuItem");
                    child.Store(childNode);
                    node.AppendChild(childNode);
                }
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
