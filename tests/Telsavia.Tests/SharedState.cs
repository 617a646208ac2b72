using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BaiduServer;
using CallBackManager;
using CommonUtility;
using LoginDeal;
using QueryRank;

namespace Telsavia.Tests
{
    /// <summary>
    /// For the classes that test the program's parts on a stand-in of their own: the stand-in, started on a
    /// free port with [SERVER] BaseUrl pointing at it, and what such a test changes in the process-wide state
    /// the program shares, taken when the test starts and put back when it ends: the [SERVER] BaseUrl setting,
    /// QueryDeal's query accounts, sites and query tasks, DealLogin's known accounts and window callbacks,
    /// CallBackManage's sync callbacks.
    /// </summary>
    internal sealed class SharedState : IDisposable
    {
        private readonly string m_strBaseUrl = CommMethod.ReadValue("SERVER", "BaseUrl", "http://127.0.0.1:8650/");
        private readonly List<Action> m_restore = new List<Action>();

        public StubServer Server { get; } = new StubServer(0, null);

        public SharedState()
        {
            Keep(QueryDeal.GetInstance(), "m_Accounts", "m_Domains", "m_DebarDomains", "m_GroupSites", "m_Tasks");
            Keep(DealLogin.GetInstance(), "m_Accounts");
            Keep(CallBackManage.GetInstance(), "m_AccSynCallBack");
            IDictionary windows = (IDictionary)typeof(DealLogin).GetField("m_WindowCallBacks", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Keep(windows, () => windows);
            Server.Start();
            CommMethod.WriteValue("SERVER", "BaseUrl", "http://127.0.0.1:" + Server.Port + "/");
        }

        /// <summary>
        /// The collections in these fields of the singleton, under its m_lock.
        /// </summary>
        private void Keep(object owner, params string[] fields)
        {
            object objLock = owner.GetType().GetField("m_lock", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
            foreach (string strField in fields)
            {
                FieldInfo field = owner.GetType().GetField(strField, BindingFlags.Instance | BindingFlags.NonPublic);
                Keep(objLock, () => field.GetValue(owner));
            }
        }

        /// <summary>
        /// A list or dictionary (the one the field holds at the end: some are replaced, not changed)
        /// given back its items.
        /// </summary>
        private void Keep(object objLock, Func<object> collection)
        {
            List<DictionaryEntry> items = new List<DictionaryEntry>();
            lock (objLock)
            {
                IDictionary dic = collection() as IDictionary;
                if (dic != null)
                {
                    foreach (DictionaryEntry entry in dic)
                    {
                        items.Add(entry);
                    }
                }
                else
                {
                    foreach (object item in (IList)collection())
                    {
                        items.Add(new DictionaryEntry(item, null));
                    }
                }
            }
            m_restore.Add(() =>
            {
                lock (objLock)
                {
                    IDictionary dic = collection() as IDictionary;
                    IList list = collection() as IList;
                    if (dic != null)
                    {
                        dic.Clear();
                        items.ForEach(e => dic[e.Key] = e.Value);
                    }
                    else
                    {
                        list.Clear();
                        items.ForEach(e => list.Add(e.Key));
                    }
                }
            });
        }

        public void Dispose()
        {
            Server.Stop();
            File.Delete(Server.WorkFile);
            m_restore.ForEach(restore => restore());
            CommMethod.WriteValue("SERVER", "BaseUrl", m_strBaseUrl);
        }
    }
}
