/*
 * Assembles a character from separately loaded prefabs. CreateBoneRoot instantiates a skeleton
 * model and indexes its transforms by name. SetBody, SetWeapon or SetWeaponByConfig then
 * instantiate part prefabs whose JSON configs list bones and pendants. A skinType 1 part has its
 * SkinnedMeshRenderer rebuilt onto the skeleton's bones, and each of its pendants with skinType 2
 * is placed under a named bone. PartDic, PendantDic and PendantRelevanceDic record what was
 * created, so DestroyPart can remove a part together with its pendants; CreateBoneRoot must run
 * before any part is added.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Character
{
    public class AvatarCtrl
    {
        /// <summary>
        /// The instantiated skeleton model, set only by SetRootModel; CreateOnePart parents each
        /// part to it.
        /// </summary>
        private GameObject root_model = null;
        public GameObject AvatarRoot = null;

        private Animator animator = null;

        private string[] BodyPaths;
        private string[] WeaponPaths;

        /// <summary>
        /// Every transform under root_model keyed by its name, inactive ones included; parts and
        /// pendants find their bones here.
        /// </summary>
        private Dictionary<string, Transform> rootBonesDict;

        //已加载部件与挂件列表
        private Dictionary<string, GameObject> PartDic;
        /// <summary>
        /// Maps a part path to the names of the pendants created for it; PendantDic holds those
        /// pendant objects under the same names.
        /// </summary>
        private Dictionary<string, List<string>> PendantRelevanceDic;
        private Dictionary<string, GameObject> PendantDic;

        //构造
        public AvatarCtrl(GameObject Root)
        {
            AvatarRoot = Root;
            PartDic = new Dictionary<string, GameObject>();
            //部件与挂件列表
            PendantRelevanceDic = new Dictionary<string, List<string>>();
            PendantDic = new Dictionary<string, GameObject>();
        }

        /// <summary>
        /// The finalizer only drops the dictionary references and destroys no GameObjects.
        /// </summary>
        ~AvatarCtrl()
        {
            PartDic = null;
            PendantRelevanceDic = null;
            PendantDic = null;
        }

        public void CreateBoneRoot(string root_path)
        {
            if (string.IsNullOrEmpty(root_path))
            {
                return;
            }
            GameObject model = GetPrefab(root_path);
            if (model != null)
            {
                SetRootModel(model);
            }
        }

        public void DestroyRoot()
        {
            if (root_model != null)
            {
                GameObject.Destroy(root_model);
            }
        }

        //销毁身体 不是销毁身体，是卸载身体各部件
        public void DestroyBody()
        {
            if (BodyPaths == null)
            {
                return;
            }
            for (int i = 0; i < BodyPaths.Length; i++)
            {
                DestroyPart(BodyPaths[i]);
            }
            // Clearing the array makes a repeated call do nothing and lets SetBody skip its unload
            // step.
            BodyPaths = null;
        }

        //销毁武器 不是销毁武器，是卸载武器各部件
        public void DestroyWeapon()
        {
            if (WeaponPaths == null)
            {
                return;
            }
            for (int i = 0; i < WeaponPaths.Length; i++)
            {
                DestroyPart(WeaponPaths[i]);
            }
            WeaponPaths = null;
        }

        /// <summary>
        /// animator is set by SetRootModel, so this needs CreateBoneRoot to have run with a root
        /// model that carries an Animator.
        /// </summary>
        public void SetAnimator(string aniPath)
        {
            if (!string.IsNullOrEmpty(aniPath))
            {
                RuntimeAnimatorController controller = ResourceLoad(aniPath, typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
                if (controller != null)
                {
                    animator.runtimeAnimatorController = controller;
                }
            }
        }

        //设置身体
        public void SetBody(params string[] BodyParts)
        {
            // A null argument leaves the current body in place; an empty array unloads it and
            // loads nothing.
            if (BodyParts != null)
            {
                // Old parts are unloaded before new ones are created because both use the part
                // path as the PartDic key; if the new parts were created first, the unload would
                // remove a new part that shares a path with an old one.
                if (BodyPaths != null && BodyPaths.Length > 0)
                {
                    //先卸载身体所有部件
                    for (int i = 0; i < BodyPaths.Length; i++)
                    {
                        DestroyPart(BodyPaths[i]);
                    }
                }
                // The given array is stored as BodyPaths, and DestroyBody later unloads from it.
                BodyPaths = BodyParts;
                for (int i = 0; i < BodyPaths.Length; i++)
                {
                    CreateOnePart(BodyPaths[i]);
                }
            }
        }

        public void ChangeBodyMaterial(string bodyParts, string bodyMaterialPath)
        {
            // bodyParts must be one of the paths passed to SetBody or SetWeapon, because PartDic
            // is keyed by those paths.
            if (PartDic != null && PartDic.ContainsKey(bodyParts))
            {
                GameObject body = PartDic[bodyParts];
                
                if (body != null && !string.IsNullOrEmpty(bodyMaterialPath))
                {
                    var smr = body.transform.GetComponent<SkinnedMeshRenderer>();
                    var asset = ResourceLoad(bodyMaterialPath);
                    if (asset != null)
                    {
                        var material = asset as Material;
                        // Assigning Renderer.material replaces the renderer's first material slot.
                        smr.material = material;
                    }                    
                }
            }
        }

        //设置武器
        public void SetWeapon(params string[] WeaponParts)
        {
            if (WeaponParts != null)
            {
                if (WeaponPaths != null && WeaponPaths.Length > 0)
                {
                    //先卸载武器
                    for (int i = 0; i < WeaponPaths.Length; i++)
                    {
                        DestroyPart(WeaponPaths[i]);
                    }
                }
                WeaponPaths = WeaponParts;
                for (int i = 0; i < WeaponPaths.Length; i++)
                {
                    CreateOnePart(WeaponPaths[i]);
                }
            }
        }

        public void SetWeaponByConfig(params AvatarWeaponPart[] WeaponParts)
        {
            if (WeaponParts != null)
            {
                if (WeaponPaths != null && WeaponPaths.Length > 0)
                {
                    //先卸载武器
                    for (int i = 0; i < WeaponPaths.Length; i++)
                    {
                        DestroyPart(WeaponPaths[i]);
                    }
                }
                // An entry with an empty Part or PartConfig leaves a null slot here, and
                // DestroyPart ignores null paths, so later unloads skip it.
                WeaponPaths = new string[WeaponParts.Length];
                for (int i = 0; i < WeaponPaths.Length; i++)
                {
                    AvatarWeaponPart w = WeaponParts[i];

                    if (!string.IsNullOrEmpty(w.Part) && !string.IsNullOrEmpty(w.PartConfig))
                    {
                        WeaponPaths[i] = w.Part;
                        // The explicit config path is used instead of the part path plus _config.
                        CreateOnePart(w.Part, w.PartConfig);
                    }
                }
            }
        }

        //设置部件到字典
        public void AddPart(string part, GameObject go)
        {
            if (PartDic == null)
            {
                PartDic = new Dictionary<string, GameObject>();
            }
            if (!string.IsNullOrEmpty(part) && go != null)
            {
                // A repeated key replaces the entry, and the object stored there before is not
                // destroyed here.
                PartDic[part] = go;
            }
        }

        //设置挂件到字典
        public void AddPendant(string pendant, GameObject go)
        {
            if (PendantDic == null)
            {
                PendantDic = new Dictionary<string, GameObject>();
            }
            if (!string.IsNullOrEmpty(pendant) && go != null)
            {
                PendantDic[pendant] = go;
            }
        }

        //挂件挂载到部件相关的列表
        public void AddPendantList(string part, string pendant)
        {
            if (PendantRelevanceDic == null)
            {
                PendantRelevanceDic = new Dictionary<string, List<string>>();
            }
            if (!string.IsNullOrEmpty(part) && !string.IsNullOrEmpty(pendant))
            {
                if (!PendantRelevanceDic.ContainsKey(part))
                {
                    PendantRelevanceDic[part] = new List<string>();
                }
                // Names are appended without a check for duplicates.
                PendantRelevanceDic[part].Add(pendant);
            }
        }

        //卸载单个部件
        public void DestroyPart(string path)
        {
            // Pendants are destroyed separately because CreateOnePendant parents them to skeleton
            // bones and not to the part object, so destroying the part would leave them in place.
            if (path != null)
            {
                //销毁挂载的挂件
                if (PendantRelevanceDic.ContainsKey(path))
                {
                    List<string> children = PendantRelevanceDic[path];
                    if (children != null)
                    {
                        for (int i = 0; i < children.Count; i++)
                        {
                            string key = children[i];
                            // Each pendant is taken out of PendantDic before its object is
                            // destroyed, and the part's list entry is dropped after the loop.
                            GameObject obj = PendantDic[key];
                            PendantDic.Remove(key);
                            if (obj != null && obj.ToString() != "null")
                            {
                                GameObject.Destroy(obj);
                            }
                        }

                        PendantRelevanceDic.Remove(path);
                    }
                }

                //销毁部件
                if (PartDic != null && PartDic.ContainsKey(path))
                {
                    // GameObject.Destroy takes effect at the end of the frame, but the entry is
                    // removed at once, so the path can be loaded again straight away.
                    GameObject.Destroy(PartDic[path]);
                    PartDic.Remove(path);
                }
            }
        }

        // 这个对象是modle模型的根骨骼
        private void SetRootModel(GameObject root_model)
        {
            this.root_model = root_model;

            // The true argument includes inactive transforms; when two transforms share a name,
            // the later one in the hierarchy wins.
            Transform[] Transforms = root_model.transform.GetComponentsInChildren<Transform>(true);
            rootBonesDict = new Dictionary<string, Transform>();
            for (int i = 0; i < Transforms.Length; i++)
            {
                rootBonesDict[Transforms[i].name] = Transforms[i];
            }

            //根骨骼已经有实例化后的模型了，挂载到角色总根上面
            if (AvatarRoot == null)
            {
                // If the constructor was given no root, a new empty object named Avatar becomes
                // the root.
                AvatarRoot = new GameObject("Avatar");
            }
            this.root_model.transform.SetParent(AvatarRoot.transform);
            // The local transform is reset after reparenting, so the model sits at AvatarRoot's
            // origin with unit scale and no rotation.
            this.root_model.transform.localPosition = Vector3.zero;
            this.root_model.transform.localScale = Vector3.one;
            this.root_model.transform.localRotation = Quaternion.identity;
            
            // SetAnimator and PlayAnimatorClip both drive the Animator found on the model root.
            animator = this.root_model.GetComponent<Animator>();
            this.root_model.tag = "EntityModel";

            GameFramework.Util.SetLayerRecursively(this.root_model, LayerDefine.Default);
        }

        public void PlayAnimatorClip(int stateEnum)
        {
            if (animator != null)
            {
                // The controller needs an integer parameter named state; the animator is rebound
                // before the value is set.
                animator.Rebind();
                animator.SetInteger("state", stateEnum);
            }
        }

        //挂载部件到根骨骼上
        public void CreateOnePart(string part, string partConfig = null)
        {
            // Parts can be attached only after CreateBoneRoot has built the skeleton and the bone
            // map.
            if (rootBonesDict == null)
            {
                return;
            }
            if (root_model == null)
            {
                return;
            }
            if (part == null || part == string.Empty)
            {
                return;
            }
            GameObject prefab = GetPrefab(part);
            if (prefab == null)
            {
                return;
            }
            List<CombineInstance> combineInstances = new List<CombineInstance>();
            List<Material> materials = new List<Material>();//骨骼蒙皮网格的材质
            List<Transform> bones = new List<Transform>();//蒙皮骨骼的骨头

            //部件文件夹名称
            string[] temp = part.Split(new char[] { '/' });
            // Rebuilds the path with a slash after every segment, the last one included, so
            // Character/Body/Set/Arm becomes Character/Body/Set/Arm/, which GetPendentPath then
            // trims.
            string folder_path = string.Empty;
            for (int i = 0; i < temp.Length; i++)
            {
                folder_path += temp[i];
                folder_path += "/";
            }

            //部件名称
            SplitPartData data = null;
            // Without an explicit config, the config path is the part path plus _config.
            if (partConfig == null)
            {
                data = GetPartData(part);
            }
            else
            {
                data = GetPartDataByConfig(partConfig);
            }

            if (data == null)
            {
                // The newly instantiated prefab is destroyed, so a part without a config leaves
                // nothing in the scene.
                GameObject.Destroy(prefab);
                return;
            }
            //部件的骨头
            List<string> list = data.bones;
            //部件名称
            prefab.name = data.name;

            //模型骨骼蒙皮部分
            SkinnedMeshRenderer smr = prefab.transform.GetComponent<SkinnedMeshRenderer>();
            //这里的模型是分离的，具有父级关系的骨骼
            if (data.skinType == 1 && smr != null)
            {
                foreach (Material sharedMaterial in smr.sharedMaterials)
                {
                    materials.Add(sharedMaterial);
                }

                if (smr.sharedMesh != null)
                {
                    // One pass runs per material, except that a single pass is enough when the
                    // material and submesh counts match. For example, 2 materials and 2 submeshes
                    // give 2 combine instances, while 3 materials and 1 submesh add that submesh 3
                    // times, giving 3 submeshes for 3 materials.
                    int count = smr.sharedMaterials.Length;
                    if (count == smr.sharedMesh.subMeshCount)
                    {
                        //part 只有一个material时对应多个subMesh
                        count = 1;
                    }
                    for (int j = 0; j < count; j++)
                    {
                        for (int i = 0; i < smr.sharedMesh.subMeshCount; i++)
                        {
                            CombineInstance combineInstance;//组合网格
                            combineInstance = new CombineInstance();
                            combineInstance.mesh = smr.sharedMesh;
                            combineInstance.subMeshIndex = i;
                            combineInstances.Add(combineInstance);
                        }
                        // Each pass appends the part's bones again, found by name in the skeleton;
                        // names the skeleton lacks are skipped, so bones can be shorter than
                        // data.bones.
                        foreach (string bone in list)
                        {
                            // 如果找出的这个bone的引用存在
                            if (rootBonesDict.ContainsKey(bone) && rootBonesDict[bone] != null)
                            {
                                bones.Add(rootBonesDict[bone]);
                            }
                        }
                    }
                }
            }

            //初始化挂件
            for (int i = 0; i < data.pendants.Count; ++i)
            {
                // For part Character/Body/Set/Arm, each pendant path becomes
                // character/pendant/set/ followed by the pendant name.
                string path = GetPendentPath(folder_path, data.pendants[i]);
                CreateOnePendant(part, data.pendants[i], path);
            }

            // part 部件支持合并所有材质 将此Part的对应数组对应到整体Part的各子部件
            if (smr != null)
            {
                // Keeps the renderer updating while its bounds are outside the camera view.
                smr.updateWhenOffscreen = true;
                // Only a skinType 1 part is rebuilt on the skeleton's bones; any other keeps its
                // own mesh.
                if (data.skinType == 1)
                {
                    // mergeSubMeshes and useMatrices are passed as false, so each combine instance
                    // stays its own submesh with one material each, and vertices keep their
                    // mesh-space positions.
                    CombieSkinMesh(smr, combineInstances, materials, bones, false, false);
                }
            }
            if (root_model == null)
            {
                return;
            }

            //部件挂载到角色骨架上
            prefab.transform.SetParent(root_model.transform, false);
            //保存部件
            AddPart(part, prefab);
        }

        //蒙皮网格骨骼绑定(smr模型骨骼蒙皮部件，combineInstances 子网格模型，materials材质，bones部分具有父级关系的蒙皮骨骼)
        private void CombieSkinMesh(SkinnedMeshRenderer smr, List<CombineInstance> combineInstances, List<Material> materials, List<Transform> bones, bool mergeSubMeshes, bool useMatrices)
        {
            // The inputs are copied into arrays before the mesh is built, and null bones are
            // dropped on the way.
            List<CombineInstance> bak_combineInstances = new List<CombineInstance>();
            for (int i = 0, size = combineInstances.Count; i < size; ++i)
            {
                bak_combineInstances.Add(combineInstances[i]);
            }

            List<Material> bak_materia = new List<Material>();
            for (int i = 0, size = materials.Count; i < size; ++i)
            {
                bak_materia.Add(materials[i]);
            }

            List<Transform> bak_bones = new List<Transform>();
            for (int i = 0, size = bones.Count; i < size; ++i)
            {
                if (bones[i] != null)
                {
                    bak_bones.Add(bones[i]);
                }
            }

            CombineInstance[] profiler_combineInstances = bak_combineInstances.ToArray();
            Material[] profiler_materia = bak_materia.ToArray();
            Transform[] profiler_bones = bak_bones.ToArray();

            // 合并子网格
            smr.sharedMesh = new Mesh();
            // A fresh Mesh replaces the prefab's shared mesh, so the source mesh is only read, and
            // the renderer then draws the combined copy.
            smr.sharedMesh.CombineMeshes(profiler_combineInstances, mergeSubMeshes, useMatrices);

            //材质和骨骼
            smr.materials = profiler_materia;
            // The bone list replaces the prefab's own bones, in the order CreateOnePart collected
            // them.
            smr.bones = profiler_bones;
        }

        //挂载一个挂件
        private void CreateOnePendant(string parent_part, string part, string pendantPath)
        {
            // The pendant path is lowercased, and so is the config path derived from it.
            pendantPath = pendantPath.ToLower();
            Dictionary<string, Transform> RootBones = rootBonesDict;
            //骨架没有初始化
            if (RootBones == null)
            {
                return;
            }

            //挂件配置文件
            SplitPartData data = GetPartData(pendantPath);
            if (data == null)
            {
                return;
            }
            // Only skinType 2 configs are treated as pendants; any other type is ignored.
            if (data.skinType != 2)
            {
                return;
            }
            // 挂载点
            Transform parent = null;
            // A parent that is not a bone name on this skeleton leaves parent null.
            RootBones.TryGetValue(data.parent, out parent);
            if (parent == null)
            {
                return;
            }

            GameObject prefab = GetPrefab(pendantPath);
            if (prefab != null)
            {
                prefab.name = data.name;

                //挂载
                prefab.transform.SetParent(parent, false);
                //设置位置、角度和缩放
                prefab.transform.localPosition = new Vector3(data.pos.x, data.pos.y, data.pos.z);
                // Position, Euler rotation in degrees and scale come from the pendant config and
                // apply relative to the bone.
                prefab.transform.localRotation = Quaternion.Euler(data.rota.x, data.rota.y, data.rota.z);
                prefab.transform.localScale = new Vector3(data.scale.x, data.scale.y, data.scale.z);

                //保存挂件
                AddPendant(part, prefab);
                // The pendant is recorded under its configured name rather than its path and is
                // linked to its owning part for DestroyPart; if two parts use the same pendant
                // name, the later object replaces the first in PendantDic.
                AddPendantList(parent_part, part);
            }
        }

        //是否存在骨骼
        public bool IsHaveRoot(GameObject model, string boneName)
        {
            if (model == null || boneName == string.Empty)
            {
                return false;
            }

            // Searches every transform under model, inactive ones included, and stops at the first
            // name match.
            Transform[] transfoms = model.GetComponentsInChildren<Transform>(true);
            foreach (var item in transfoms)
            {
                if (item.name == boneName)
                {
                    return true;
                }
            }
            return false;
        }

        //必须加载Shader，因为预制体在资源服务器上面不能保存Shader
        private void ReloadShader(GameObject obj)
        {
            Renderer[] smrs = obj.GetComponentsInChildren<Renderer>();
            if (smrs == null || smrs.Length == 0)
            {
                return;
            }

            for (int index = 0; index < smrs.Length; index++)
            {
                Renderer current_smr = smrs[index];
                // The shader is looked up again by its name, and Shader.Find returns null when no
                // shader of that name is available. Reading material gives each renderer its own
                // material instance, which is then tinted white.
                string shader = current_smr.material.shader.name;
                current_smr.material.shader = Shader.Find(shader);
                current_smr.material.color = Color.white;
            }
        }

        //根据路径获取部件配置数据
        private SplitPartData GetPartData(string path)
        {
            //找对应的配置文件
            path = path + "_config";

            return GetPartDataByConfig(path);
        }

        //获取部件的配置文件
        private SplitPartData GetPartDataByConfig(string config_path)
        {
            // 取配置json文件
            TextAsset ta = ResourceLoad(config_path, typeof(TextAsset)) as TextAsset;
            if (ta != null)
            {
                // The config text is parsed as JSON into SplitPartData.
                return CymeRio.Json.ToObject<SplitPartData>(ta.text);
            }
            else
            {
                // A missing config is logged and returned as null, and callers then skip that part
                // or pendant.
                Debug.LogError("can not read SplitPartData:" + config_path);
            }
            return null;
        }

        //根据部件名称获取挂件路径
        public string GetPendentPath(string folder_path, string pendants_name)
        {
            string result = string.Empty;

            //保险
            folder_path = folder_path.Replace("Character/Body", "Character/Pendant");
            folder_path = folder_path.Replace("Character/Weapon", "Character/Pendant");


            // Example: Character/Body/Set/Arm/ has already become Character/Pendant/Set/Arm/. The
            // first cut removes the trailing slash and the second drops the last segment, which
            // gives Character/Pendant/Set/.
            int index = folder_path.LastIndexOf("/");
            if (index != -1)
            {
                result = folder_path.Substring(0, index);
                int id = result.LastIndexOf("/");
                if (id != -1)
                {
                    result = result.Substring(0, id) + "/";
                }
            }

            // When folder_path has no slash, result stays empty and the path is just the
            // lowercased pendant name.
            string path = (result + pendants_name).ToLower();
            return path;
        }

        //根据文件夹路径获取文件名称
        //如果path只有部件名（不带路径）,返回的结果和path是一样的
        private string GetNameByPath(string path)
        {
            string result = path;
            int index = path.LastIndexOf('/');
            // index > 0 leaves a path whose only slash is at the start unchanged; a/b/c gives c.
            if (index > 0)
            {
                result = path.Remove(0, index + 1);
            }
            return result;
        }

        public Object ResourceLoad(string path, System.Type componentType = null)
        {
            // componentType is handed straight to the resource manager and is null when the caller
            // omits it.
            Object obj = GameFramework.ResourceManager.Instance.ResourceLoadAssets(path, componentType);
            return obj;
        }

        //获取部件模型
        private GameObject GetPrefab(string path)
        {
            Object obj = ResourceLoad(path);
            if (obj!=null)
            {
                // Returns a new scene instance owned by the caller; the cast throws if the loaded
                // asset is not a GameObject.
                GameObject res = (GameObject)GameObject.Instantiate(obj);
                return res;
            }
            return null;
        }
    }
}
