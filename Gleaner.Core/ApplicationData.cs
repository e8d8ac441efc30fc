/*
 * Holds process-wide shared state: one BrowserObserver, one StatuNotify and a NotifyDictionary of
 * current windows keyed by DataType, all reached through static properties. The static constructor
 * builds them before first use and seeds the dictionary, so callers can assign entries and have
 * PropertyChanged raised.
 */
namespace Gleaner.Core
{
    public class ApplicationData
    {
        static NotifyDictionary coreData = null;

        static BrowserObserver browserFrmObserver;

        static StatuNotify statuNotify;

        public static NotifyDictionary CoreData
        {
            get { return ApplicationData.coreData; }
            set { coreData = value; }
        }

        public static BrowserObserver BrowserFrmObserver
        {
            get { return ApplicationData.browserFrmObserver; }
            set { ApplicationData.browserFrmObserver = value; }
        }

        public static StatuNotify StatuNotifier
        {
            get { return statuNotify; }
            set { statuNotify = value; }
        }

        static ApplicationData()
        {
            browserFrmObserver = new BrowserObserver();
            statuNotify = new StatuNotify();

            CoreData = new NotifyDictionary();

            InitCoreData();
        }

        /// <summary>
        /// Registers each of the four distinct DataType values with null, which also caches each
        /// key's change args; aliases such as ActiveFrm reach these same entries.
        /// </summary>
        private static void InitCoreData()
        {
            CoreData.Add(DataType.CateFrm, null);

            coreData.Add(DataType.ActiveDockContent, null);

            coreData.Add(DataType.ActiveContentBrowserFrm, null);

            coreData.Add(DataType.ActiiveEditFrm, null);
        }
    }
}
