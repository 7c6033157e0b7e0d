using OpenTK;

namespace Tools.OGL
{
    // Vertex data, with texture coord 2 floats, Normal 3 floats, and position 3 floats
    public struct VertexT2fN3fV3f
    {
        /// <summary>
        /// Struct fields are laid out in order: 2+3+3 floats make 32 bytes. Reordering them changes
        /// the attribute offsets.
        /// </summary>
        public Vector2 TexCoord;
        public Vector3 Normal;
        public Vector3 Position;
    }
}
