/*
 * A binding list that can raise its ListChanged events through an ISynchronizeInvoke target. Each
 * notification then goes through that target's Invoke, which waits until the target has run it.
 * Without a target, events fire on the calling thread.
 */
using System;
using System.ComponentModel;

using AMIgo.Properties;

namespace AMIgo
{
    public class SyncList<T> : BindingList<T>
    {
        public ISynchronizeInvoke _SyncObject;
        private Action<ListChangedEventArgs> _FireEventAction;  

        public SyncList()
            : this(null)
        {
        }

        public SyncList(ISynchronizeInvoke syncObject)
        {
            _SyncObject = syncObject;
            _FireEventAction = new Action<ListChangedEventArgs>(FireEvent); 
        }

        protected override void OnListChanged(ListChangedEventArgs args)
        {
            if (_SyncObject == null)
            {
                FireEvent(args); 
            }
            else
            {
                _SyncObject.Invoke(_FireEventAction, new object[] { args });  
            }
        }

        private void FireEvent(ListChangedEventArgs args)
        {
            base.OnListChanged(args); 
        }
    }
}
