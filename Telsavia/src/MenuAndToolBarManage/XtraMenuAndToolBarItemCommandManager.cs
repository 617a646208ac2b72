/*
 * Connects the items of a DevExpress BarManager to handlers on one shared command manager, chosen
 * by item kind. Buttons get a click handler picked by caption and name, combo-box fields report
 * committed value changes, and text fields report changes as they are typed.
 */
using System;
using DevExpress.XtraBars;

namespace Telsavia.MenuAndToolBarManage
{
    public partial class XtraMenuAndToolBarItemCommandManager:IDisposable
    {
        static XtraMenuAndToolBarItemCommandManager _commandManager;

        public static XtraMenuAndToolBarItemCommandManager CommandManager
        {
            // Creates the instance on first read; every later read returns that same object.
            get { return _commandManager == null ? (_commandManager = new XtraMenuAndToolBarItemCommandManager()) : _commandManager; }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        ~XtraMenuAndToolBarItemCommandManager()
        {
            this.Dispose(false);
        }

        public void RegBarManagerItemsClickEvent(BarManager barManager)
        {
            DevExpress.XtraBars.BarButtonItem barButtonItem;
            DevExpress.XtraBars.BarEditItem barEditItem;
            DevExpress.XtraEditors.Repository.RepositoryItem editItem;
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTextItem;
            foreach (var item in barManager.Items)
            {
                if (item is DevExpress.XtraBars.BarButtonItem)
                {
                    barButtonItem = item as DevExpress.XtraBars.BarButtonItem;
                    // The lookup runs once, at registration, and the returned delegate's Invoke is
                    // what gets subscribed. Calling this method twice on one manager subscribes
                    // every handler twice.
                    barButtonItem.ItemClick += this.GetEventHandlerByItemText(barButtonItem.Caption, barButtonItem.Name).Invoke;
                }
                else if (item is DevExpress.XtraBars.BarEditItem)
                {
                    barEditItem = item as DevExpress.XtraBars.BarEditItem;
                    editItem = barEditItem.Edit;
                    // The combo-box check must come first: RepositoryItemComboBox derives from
                    // RepositoryItemTextEdit, so in the reverse order combos would get the typing
                    // handler.
                    if (editItem is DevExpress.XtraEditors.Repository.RepositoryItemComboBox)
                    {
                        barEditItem.EditValueChanged += this.SearchConditionChanged;
                    }
                    else if (editItem is DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)
                    {
                        repTextItem = editItem as DevExpress.XtraEditors.Repository.RepositoryItemTextEdit;
                        repTextItem.EditValueChanging += this.SearchInfoChanging;
                    }

                }
            }
        }
    }
}
