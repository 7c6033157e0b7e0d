/*
 * Defines a double-precision vertex with texture coordinate, normal and position, and a base class
 * for shapes whose subclasses fill VertexArray and, optionally, IndexArray. A shape can hand out
 * its data for vertex buffers in double, float or half precision. It can also draw itself in
 * immediate mode, optionally recorded once into a display list and replayed afterwards. Dispose
 * drops the arrays and deletes the display list.
 */
using System;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using Tools.OGL;
namespace Tools.OGL
{
    public struct VertexT2dN3dV3d
    {
        public Vector2d TexCoord;
        public Vector3d Normal;
        public Vector3d Position;
        public VertexT2dN3dV3d(Vector2d texcoord, Vector3d normal, Vector3d position)
        {
            TexCoord = texcoord;
            Normal = normal;
            Position = position;
        }

    }
    public abstract class DrawableShape: IDisposable
    {



        protected BeginMode PrimitiveMode;

        protected VertexT2dN3dV3d[] VertexArray;
        protected uint[] IndexArray; // can be null
        private int DisplayListHandle = 0;
        private bool UseDisplayList;

        // Read-only property which may be fast of slow, depending how computationally
        // expensive it is to compute the data.

        public int GetTriangleCount
        {
            // Only triangle lists are counted: the index count over three when indexed, the vertex
            // count over three otherwise. Integer division drops any remainder, so 7 indices give
            // 2. Any other mode throws.
            get
            {
                switch (PrimitiveMode)
                {
                    case BeginMode.Triangles:
                        if (IndexArray != null)
                        {
                            return (IndexArray.Length / 3);
                        }
                        else
                        {
                            return (VertexArray.Length / 3);
                        }

                    default:
                        throw new NotImplementedException("Unknown primitive type.");
                }
            }
        }

		/// <summary>
		/// Arrays start null with mode Triangles; a subclass must fill VertexArray before drawing
		/// or exporting, as both dereference it.
		/// </summary>
		public DrawableShape(bool useDisplayList)
		{
            UseDisplayList = useDisplayList;

			PrimitiveMode = BeginMode.Triangles;
			VertexArray = null;
			IndexArray = null;

		}
        /// <summary>
        /// Vertices are copied into a new array, but indices is the same array object as IndexArray
        /// and may be null.
        /// </summary>
        public void GetArraysforVBO(out BeginMode primitives, out VertexT2dN3dV3d[] vertices, out uint[] indices)
        {
            primitives = PrimitiveMode;
            vertices = new VertexT2dN3dV3d[VertexArray.Length];
            for (uint i = 0; i < VertexArray.Length; i++)
            {
                vertices[i].TexCoord = VertexArray[i].TexCoord;
                vertices[i].Normal = VertexArray[i].Normal;
                vertices[i].Position = VertexArray[i].Position;
            }
            indices = IndexArray;
        }
        /// <summary>
        /// The explicit casts narrow each double component to float, so precision beyond float is
        /// lost.
        /// </summary>
        public void GetArraysforVBO(out BeginMode primitives, out VertexT2fN3fV3f[] vertices, out uint[] indices)
        {
            primitives = PrimitiveMode;
            vertices = new VertexT2fN3fV3f[VertexArray.Length];
            for (uint i = 0; i < VertexArray.Length; i++)
            {
                vertices[i].TexCoord = (Vector2)VertexArray[i].TexCoord;
                vertices[i].Normal = (Vector3)VertexArray[i].Normal;
                vertices[i].Position = (Vector3)VertexArray[i].Position;
            }
            indices = IndexArray;
        }
        /// <summary>
        /// The half-precision casts keep only about three significant decimal digits per component.
        /// </summary>
        public void GetArraysforVBO(out BeginMode primitives, out VertexT2hN3hV3h[] vertices, out uint[] indices)
        {
            primitives = PrimitiveMode;
            vertices = new VertexT2hN3hV3h[VertexArray.Length];
            for (uint i = 0; i < VertexArray.Length; i++)
            {
                vertices[i].TexCoord = (Vector2h)VertexArray[i].TexCoord;
                vertices[i].Normal = (Vector3h)VertexArray[i].Normal;
                vertices[i].Position = (Vector3h)VertexArray[i].Position;
            }
            indices = IndexArray;
        }
        /// <summary>
        /// Without a display list, all vertices are sent again on every call.
        /// </summary>
        public void DrawBal()
        {

            if (UseDisplayList == false)
            {
                DrawBalVertexArray();
            }
            else
            {
                // The first call compiles the list and draws it at once (CompileAndExecute); later
                // calls replay it.
                if (DisplayListHandle == 0)
                {

                    // Only the display-list path checks for a null VertexArray; the immediate path
                    // would fail inside its loop instead.
                    if (VertexArray == null)
                    {
                        throw new Exception("Cannot draw null Vertex Array.");
                    }

                    // Once compiled, the list is replayed as recorded, so later changes to
                    // VertexArray or IndexArray are not drawn.
                    DisplayListHandle = GL.GenLists(1);
                    GL.NewList(DisplayListHandle, ListMode.CompileAndExecute);
                    DrawBalVertexArray();
                    GL.EndList();
                }
                else
                {
                    GL.CallList(DisplayListHandle);
                }
            }
        }

        private void DrawBalVertexArray()
        {
            GL.Begin(PrimitiveMode);
            // Unindexed arrays are emitted in order; with indices, each index selects a vertex, so
            // a shared vertex is sent once per use. Texture coordinate and normal are set before
            // GL.Vertex3 because the vertex call takes the current attribute values.
            if (IndexArray == null)
            {
                foreach (VertexT2dN3dV3d Vtx in VertexArray)
                {
                    GL.TexCoord2(Vtx.TexCoord.X, Vtx.TexCoord.Y);
                    GL.Normal3(Vtx.Normal.X, Vtx.Normal.Y, Vtx.Normal.Z);
                    GL.Vertex3(Vtx.Position.X, Vtx.Position.Y, Vtx.Position.Z);

                }
            }
            else
            {
                for (uint i = 0; i < IndexArray.Length; i++)
                {
                    uint j = IndexArray[i];

                    GL.TexCoord2(VertexArray[j].TexCoord.X, VertexArray[j].TexCoord.Y);
                    GL.Normal3(VertexArray[j].Normal.X, VertexArray[j].Normal.Y, VertexArray[j].Normal.Z);
                    GL.Vertex3(VertexArray[j].Position.X, VertexArray[j].Position.Y, VertexArray[j].Position.Z);

                }
            }
            GL.End();
        }

        public void Dispose()
        {


            if (VertexArray != null)
                VertexArray = null;

            if (IndexArray != null)
                IndexArray = null;

            // The handle is reset to zero so that a second Dispose skips deleting the list again.
            if (DisplayListHandle != 0)
            {
                GL.DeleteLists(DisplayListHandle, 1);
                DisplayListHandle = 0;
            }

        }
    }
}
