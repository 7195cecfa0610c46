namespace UnityEngine.UI
{
    /// <summary>
    ///     A raycast target that can be used to block raycasts but displays nothing.
    /// </summary>
    public class Empty4Raycast : MaskableGraphic
    {
        protected Empty4Raycast()
        {
            useLegacyMeshGeneration = false;
        }

        /// <summary>
        /// Clearing the mesh draws nothing, but the graphic still catches raycasts and blocks
        /// clicks.
        /// </summary>
        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            toFill.Clear();
        }
    }
}
