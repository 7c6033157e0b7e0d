using OpenTK;

namespace Tools.OGL
{
    // Vertex data, with texture coord half-floats (16-bit), Normal 3 half-floats, and position 3 half-floats
    public struct VertexT2hN3hV3h
    {
        /// <summary>
        /// Half floats make the vertex 16 bytes. Keep the field order to match the offsets.
        /// </summary>
        public Vector2h TexCoord;
        public Vector3h Normal;
        public Vector3h Position;
    }
}
