/*
 * Carries browser-window content changes from a caller to subscribers: Change packs a content Guid
 * and an OperateName into BrowserEventArgs and raises ContentChanged synchronously on the calling
 * thread.
 */
using System;

namespace Gleaner.Core
{
    /// <summary>
    /// 浏览器编辑窗口操作枚举
    /// </summary>
    public enum OperateName
    {
        Delete,
        Update,
        启动新窗口
    }


    public class BrowserEventArgs : EventArgs
    {
        OperateName _op;

        Guid _contentId = Guid.Empty;

        /// <summary>
        /// The constructor always overwrites the Guid.Empty default, so ContentId is whatever the
        /// caller passed.
        /// </summary>
        public BrowserEventArgs(Guid contentId, OperateName op)
        {
            _contentId = contentId;
            _op = op;
        }

        public OperateName Op
        {
            get { return _op; }
            set { _op = value; }
        }

        public Guid ContentId
        {
            get { return _contentId; }
            set { _contentId = value; }
        }
    }


    /// <summary>
    /// 浏览器窗口的内容监视器
    /// </summary>
    public class BrowserObserver
    {
        public event EventHandler<BrowserEventArgs> ContentChanged;

        public void Change(Guid contentId, OperateName op)
        {
            OnContentChanged(new BrowserEventArgs(contentId,op));
        }


        /// <summary>
        /// With no subscribers the event is null and the call does nothing; an override can act
        /// before handlers run.
        /// </summary>
        protected  virtual  void OnContentChanged(BrowserEventArgs e)
        {
            if (ContentChanged != null) 
            {
                ContentChanged(this, e);
            }
        }
    }
}
