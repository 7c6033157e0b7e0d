/*
 * Holds one piece of mesh as its own vertex and index arrays, and merges a list of such pieces
 * into a single vertex buffer and a single index buffer. GetArray sizes both outputs in a first
 * pass. It then copies each chunk in order and shifts that chunk's indices by the number of
 * vertices already written, so every index still points at its own chunk's vertices.
 */
using System.Collections.Generic;
using OpenTK;
namespace Tools.OGL
{
    public class Chunk
    {
        public VertexT2dN3dV3d[] Vertices;
        public uint[] Indices;
        public uint VertexCount => (uint)Vertices.Length;
        public uint IndexCount => (uint)Indices.Length;

        public Chunk(uint vertexcount, uint indexcount)
        {
            Vertices = new VertexT2dN3dV3d[vertexcount];
            Indices = new uint[indexcount];
        }
        /// <summary>
        /// Copies element by element into new arrays, so later writes to vbo or ibo do not reach
        /// the chunk.
        /// </summary>
        public Chunk(ref VertexT2dN3dV3d[] vbo, ref uint[] ibo)
        {
            Vertices = new VertexT2dN3dV3d[vbo.Length];
            for (int i = 0; i < Vertices.Length; i++)
            {
                Vertices[i] = vbo[i];
            }
            Indices = new uint[ibo.Length];
            for (int i = 0; i < Indices.Length; i++)
            {
                Indices[i] = ibo[i];
            }
        }
        public static void GetArray(ref List<Chunk> c, out VertexT2dN3dV3d[] vbo, out uint[] ibo)
        {
            uint vc = 0;
            uint ic = 0;
            foreach (Chunk chunk in c)
            {
                vc += chunk.VertexCount;
                ic += chunk.IndexCount;
            }
            vbo = new VertexT2dN3dV3d[vc];
            ibo = new uint[ic];
            vc = 0;
            ic = 0;
            foreach (Chunk chunk in c)
            {
                for (int i = 0; i < chunk.Vertices.Length; i++)
                {
                    vbo[vc + i] = chunk.Vertices[i];
                }
                for (int i = 0; i < chunk.Indices.Length; i++)
                {
                    // With a first chunk of 4 vertices, index 0 of the second chunk becomes 4.
                    ibo[ic + i] = chunk.Indices[i] + vc;
                }
                vc += chunk.VertexCount;
                ic += chunk.IndexCount;
            }
        }
    }
}
