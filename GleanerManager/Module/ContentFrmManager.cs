/*
 * Keeps at most one ContentBrowserFrm per content ID, so opening the same content returns the form
 * already created. Removal notifies the browser-form observer.
 */
using System;
using System.Collections.Generic;
using Gleaner.IModel;
using GleanerManager.Views;

namespace GleanerManager.Module
{
    public class ContentFrmManager
    {
        private static Dictionary<Guid, ContentBrowserFrm> frmList = new Dictionary<Guid, ContentBrowserFrm>();

        public static ContentBrowserFrm CreateFrm(IGNContent content)
        {
            // The title is set only when the form is first created; later calls return the cached
            // form unchanged.
            if (!frmList.ContainsKey(content.ContentID))
            {
                ContentBrowserFrm frm = new ContentBrowserFrm(content);
                frm.Text = content.Title;
                frmList.Add(content.ContentID, frm);
            }

            return frmList[content.ContentID];
        }

        public static void RemoveFrm(IGNContent content)
        {
            RemoveFrm(content.ContentID);
        }

        public static void RemoveFrm(Guid contentID)
        {
            if (frmList.ContainsKey(contentID))
            {
                frmList.Remove(contentID);
            }

            // The observer is notified even when the ID was not in the dictionary.
            Gleaner.Core.ApplicationData.BrowserFrmObserver.Change(contentID, Gleaner.Core.OperateName.启动新窗口);
        }

        public static void CloseFrm(Guid contentID)
        {
            if (frmList.ContainsKey(contentID))
            {
                var frm = frmList[contentID];
                // Closing does not remove the dictionary entry; only RemoveFrm does.
                frm.Close();
            }
        }
    }
}
