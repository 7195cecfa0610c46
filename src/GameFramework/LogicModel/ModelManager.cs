/*
 * Lazily created singleton that finds ModelBase subclasses tagged with ModelRegister in the
 * Assembly-CSharp assembly, creates one instance of each by reflection and indexes it by type. The
 * first OnInit registers the models and initializes them. Later OnInit calls re-run init on the
 * same instances in priority order. OnRelease releases every registered model and drops the type
 * map, so the next OnInit rebuilds everything.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;

namespace GameFramework.LogicModel {

    public class ModelManager
    {
        private Dictionary<Type, ModelBase> m_ModelDic;
        /// <summary>
        /// Holds only models with a nonzero, unique priority, in ascending priority order;
        /// OnInitModel replays init over this list.
        /// </summary>
        private List<ModelBase> m_ModelList;
        private static ModelManager m_Instance;
        public static ModelManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new ModelManager();
                }
                return m_Instance;
            }
        }


        public void OnInit()
        {
            if (m_ModelDic == null)
            {
                m_ModelDic = new Dictionary<Type, ModelBase>();
                m_ModelList = new List<ModelBase>();
                RegisterModel();
            }else
            {
                OnInitModel();
            }
        }      

        /// <summary>
        /// Returns null before the first OnInit, after OnRelease, or when T was not registered.
        /// Lookup is by exact type, so asking for a base type finds nothing.
        /// </summary>
        public T GetModel<T>() where T : ModelBase
        {
            T m = null;
            Type t = typeof(T);
            if (m_ModelDic != null && m_ModelDic.ContainsKey(t))
            {
                m = m_ModelDic[t] as T;
            }
            return m;
        }  

        private void RegisterModel() {            
            Assembly assebmly = Assembly.Load("Assembly-CSharp");
            Type[] types = assebmly.GetExportedTypes();
            List<int> keys = new List<int>();
            Dictionary<int, ModelBase> initDic = new Dictionary<int, ModelBase>();
            List<ModelBase> unInitModels = new List<ModelBase>();
            foreach (Type type in types)
            {
                // Passing false means the attribute counts only when declared on the type itself,
                // not when inherited from a base class.
                object[] attris = type.GetCustomAttributes(typeof(ModelRegister), false);
                if (attris.Length > 0)
                {
                    ModelRegister attri = (ModelRegister)attris[0];
                    int initPriority = attri.InitPriority;
                    if (typeof(ModelBase).IsAssignableFrom(type) && m_ModelDic != null)
                    {
                        ModelBase mod = Activator.CreateInstance(type) as ModelBase;
                        m_ModelDic[type] = mod;
                        // Models with priority 0, or whose priority an earlier type already took,
                        // still go into the type map for GetModel. They are not initialized here
                        // and are not added to m_ModelList.
                        if (initPriority != 0 && !initDic.ContainsKey(initPriority))
                        {
                            keys.Add(initPriority);
                            initDic[initPriority] = mod;
                        }
                        else
                        {
                            unInitModels.Add(mod);
                        }
                    }
                }

            }

            // Sorts ascending, so priorities 5, 1, 3 init in the order 1, 3, 5. The comparer never
            // returns 0; the keys are distinct because duplicates were diverted above.
            keys.Sort((a, b) => { return a > b ? 1 : -1; });
            for (int i = 0; i < keys.Count; i++)
            {
                ModelBase mb = initDic[keys[i]];
                mb.OnInit();
                m_ModelList.Add(mb);
            }
        }

        /// <summary>
        /// 重置模型
        /// </summary>
        private void OnInitModel()
        {
            if (m_ModelList != null)
            {
                for (int i = 0; i < m_ModelList.Count; i++)
                {
                    ModelBase model = m_ModelList[i];
                    model.OnInit();
                }
            }
        }

        /// <summary>
        /// 释放模型
        /// </summary>
        public void OnRelease()
        {
            if (m_ModelDic != null)
            {
                Dictionary<Type, ModelBase>.Enumerator enumerator = m_ModelDic.GetEnumerator();
                ModelBase mod = null;
                while (enumerator.MoveNext())
                {
                    mod = enumerator.Current.Value;
                    mod.OnRelease();
                }
            }
            // m_ModelList keeps its entries, but the next OnInit sees a null map and replaces both
            // collections.
            m_ModelDic = null;
        }
    }
}
