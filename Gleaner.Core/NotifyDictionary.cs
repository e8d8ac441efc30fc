/*
 * Stores shared objects keyed by DataType and raises INotifyPropertyChanged when an entry is
 * assigned through the indexer, using the key's name as the property name. Add caches one
 * PropertyChangedEventArgs per key and the setter looks it up, so a key must be added before it is
 * assigned while a handler is attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Gleaner.Core
{
    public delegate void OnDataSetEventHandler(DataType Key, object value);

    public class NotifyDictionary : Dictionary<DataType, object>, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        #region 属性以及对属性的更改的支持
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void Add(DataType key, object value)
        {
            // Runs first, so a duplicate key throws before properties changes; the check below
            // covers a key removed and added again, whose cached args remain.
            base.Add(key, value);

            if (properties.ContainsKey(key))
            {
                return;
            }

            properties.Add(key, new PropertyChangedEventArgs(key.ToString()));
        }

        Dictionary<DataType, PropertyChangedEventArgs> properties = new Dictionary<DataType, PropertyChangedEventArgs>();

        public new object this[DataType Key]
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return base[Key]; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Synchronized locks this instance, so PropertyChanged handlers run while the lock
                // is held.
                base[Key] = value;

                InvokeDataTypeNotification(Key);
            }
        }

        public void InvokeDataTypeNotification(DataType Type)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, properties[Type]);
            }
        }
        #endregion

        public void OnExternalMethodsInvoked(DataType Type, params object[] paras)
        {
           
        }
    }


    #region 数据类型
     public enum DataType
    {
        CateFrm,

        ActiveContentBrowserFrm,

        ActiiveEditFrm,

        ActiveDockContent,

        /// <summary>
        /// Aliases share their target's value, so CategoryFrm and CateFrm index one entry.
        /// </summary>
        CategoryFrm = CateFrm,

        ActiveFrm = ActiveDockContent,

        FocusFrm = ActiiveEditFrm,

        CurrentFrm = ActiveContentBrowserFrm
    }
    #endregion

}
