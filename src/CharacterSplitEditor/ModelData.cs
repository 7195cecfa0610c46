/*
 * Holds the model currently being split. ModelData groups a root object with its skin and pendant
 * part data, and SplitDataModel keeps one ModelData in modelInfo behind a lazily created shared
 * instance.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CharacterSplitEditor
{
    public class ModelData
    {
        public string name = string.Empty;
        public int type = 0;
        public GameObject root = null;
        public bool exportRoot = true;

        public List<SplitPartData> skinParts = null;
        public List<SplitPartData> pendantParts = null;
    }

    public class SplitDataModel
    {
        private static SplitDataModel _instance;

        public SplitDataModel() { }

        /// <summary>
        /// Instance is created on first access, but the public constructor still allows separate
        /// instances, each with its own modelInfo.
        /// </summary>
        public static SplitDataModel Instance {
            get {
                if (_instance == null) {
                    _instance = new SplitDataModel();
                }
                return _instance;
            }
        }

        private ModelData _modelInfo;

        public ModelData modelInfo {
            get {
                return _modelInfo;
            }

            set {
                this._modelInfo = value;
            }
        }
    }
}
