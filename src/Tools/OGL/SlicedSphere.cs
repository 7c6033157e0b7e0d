using System;
using System.Collections.Generic;
using OpenTK;

namespace Tools.OGL
{
    /// <summary>
    /// A sphere built from an octahedron: each of its eight faces (one octant of the sphere) is cut
    /// into a triangle grid of 2^subdivisions segments a side, and every grid point is pushed out to
    /// the radius. eDir chooses the octants built; All (the default value) builds the whole sphere.
    /// </summary>
    public class SlicedSphere : DrawableShape
    {
        public enum eSubdivisions
        {
            Zero = 0,
            One = 1,
            Two = 2,
            Three = 3,
            Four = 4,
        }

        // Front is +Z, Top is +Y, Right is +X.
        public enum eDir
        {
            All,
            FrontTopRight,
            FrontTopLeft,
            FrontBottomRight,
            FrontBottomLeft,
            BackTopRight,
            BackTopLeft,
            BackBottomRight,
            BackBottomLeft,
        }

        public SlicedSphere(double pRadius, Vector3d pCentrum, eSubdivisions pSubdivisions, eDir[] pSides, bool pUseDisplayList)
            : base(pUseDisplayList)
        {
            int lSegmenten = 1 << (int)pSubdivisions;
            bool lAlles = pSides == null || pSides.Length == 0 || Array.IndexOf(pSides, eDir.All) >= 0;

            List<Chunk> lChunks = new List<Chunk>();
            foreach (eDir lDir in Enum.GetValues(typeof(eDir)))
            {
                if (lDir == eDir.All || !(lAlles || Array.IndexOf(pSides, lDir) >= 0))
                    continue;
                lChunks.Add(MaakOctant(lDir, pRadius, pCentrum, lSegmenten));
            }
            Chunk.GetArray(ref lChunks, out VertexArray, out IndexArray);
        }

        /// <summary>
        /// One octant: the face (X,0,0) (0,Y,0) (0,0,Z) of the octahedron as a grid of
        /// (n+1)(n+2)/2 points and n*n triangles, counter-clockwise seen from outside.
        /// </summary>
        private static Chunk MaakOctant(eDir pDir, double pRadius, Vector3d pCentrum, int pSegmenten)
        {
            double lX = (pDir == eDir.FrontTopRight || pDir == eDir.FrontBottomRight || pDir == eDir.BackTopRight || pDir == eDir.BackBottomRight) ? 1 : -1;
            double lY = (pDir == eDir.FrontTopRight || pDir == eDir.FrontTopLeft || pDir == eDir.BackTopRight || pDir == eDir.BackTopLeft) ? 1 : -1;
            double lZ = (pDir == eDir.FrontTopRight || pDir == eDir.FrontTopLeft || pDir == eDir.FrontBottomRight || pDir == eDir.FrontBottomLeft) ? 1 : -1;

            Vector3d lA = new Vector3d(lX, 0, 0);
            Vector3d lB = new Vector3d(0, lY, 0);
            Vector3d lC = new Vector3d(0, 0, lZ);
            if (lX * lY * lZ < 0)
            {
                // Swap so A, B, C stays counter-clockwise seen from outside.
                Vector3d lT = lB; lB = lC; lC = lT;
            }

            int n = pSegmenten;
            Chunk lChunk = new Chunk((uint)((n + 1) * (n + 2) / 2), (uint)(3 * n * n));

            // The seam of the texture (u = 0 / 1) lies on the -X half of the plane Z = 0, an octant
            // edge; the octant's own side decides which of the two it takes. At the poles the
            // longitude is that of the middle of the octant.
            double lMiddenHoek = Math.Atan2(lZ, lX);
            uint v = 0;
            for (int i = 0; i <= n; i++)
            {
                for (int j = 0; j <= n - i; j++)
                {
                    Vector3d lNormaal = Vector3d.Normalize(lA + (lB - lA) * ((double)i / n) + (lC - lA) * ((double)j / n));
                    double lHoek = (lNormaal.X == 0 && lNormaal.Z == 0) ? lMiddenHoek : Math.Atan2(lNormaal.Z, lNormaal.X);
                    if (lZ < 0 && lHoek > 0)
                        lHoek = -Math.PI;
                    if (lZ > 0 && lHoek < 0)
                        lHoek = Math.PI;
                    Vector2d lTex = new Vector2d(0.5 + lHoek / (2 * Math.PI), Math.Acos(Math.Max(-1, Math.Min(1, lNormaal.Y))) / Math.PI);
                    lChunk.Vertices[v++] = new VertexT2dN3dV3d(lTex, lNormaal, pCentrum + lNormaal * pRadius);
                }
            }

            uint k = 0;
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n - i; j++)
                {
                    lChunk.Indices[k++] = Punt(n, i, j);
                    lChunk.Indices[k++] = Punt(n, i + 1, j);
                    lChunk.Indices[k++] = Punt(n, i, j + 1);
                    if (j < n - i - 1)
                    {
                        lChunk.Indices[k++] = Punt(n, i + 1, j);
                        lChunk.Indices[k++] = Punt(n, i + 1, j + 1);
                        lChunk.Indices[k++] = Punt(n, i, j + 1);
                    }
                }
            }
            return lChunk;
        }

        // Index of grid point (i, j): row i holds n - i + 1 points.
        private static uint Punt(int n, int i, int j)
        {
            return (uint)(i * (n + 1) - i * (i - 1) / 2 + j);
        }
    }
}
