/*
 * Keeps at most one EditFrm per article ID in a static dictionary, so opening the same article
 * again returns the editor it already has.
 */
using System;
using System.Collections.Generic;
using Gleaner.IModel;
using GleanerManager.Views;

namespace GleanerManager.Module
{
    public class EditFrmManager
    {
        /// <summary>
        /// One editor per content ID, as ContentFrmManager keeps one reader per content ID.
        /// </summary>
        private static Dictionary<Guid, EditFrm> frmList = new Dictionary<Guid, EditFrm>();

        public static EditFrm CreateFrm(IGNContent content)
        {
            if (!frmList.ContainsKey(content.ContentID))
            {
                frmList.Add(content.ContentID, new EditFrm(content));
            }

            // Returns the stored form even if it has been closed, until RemoveFrm drops the entry.
            return frmList[content.ContentID];
        }

        public static void RemoveFrm(Guid contentID)
        {
            frmList.Remove(contentID);
        }

        public static void CloseFrm(Guid contentID)
        {
            if (frmList.ContainsKey(contentID))
            {
                // Closing does not remove the entry; only RemoveFrm does that.
                frmList[contentID].Close();
            }
        }
    }
}
