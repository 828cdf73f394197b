/*
 * Static GL helpers that draw textured quads into a RenderTexture with each pass of a material.
 * One fills a plane projected by a camera, one fills any rectangle in normalized screen space, and
 * one draws a one-pixel frame along the target's edges. Each helper sets RenderTexture.active to
 * the destination, pushes the GL matrix, draws once per pass and pops the matrix, which restores
 * the caller's matrices. The component's OnRenderImage renders nothing.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

namespace UnityStandardAssets.ImageEffects
{
    // Warning: This is just a helper class for some common functions between the Image Effects.
    // I can change anytime without notice, is not documented, it's just for internal usage.
    [ExecuteInEditMode]
    [RequireComponent(typeof(Camera))]
    class PostEffectsHelper : MonoBehaviour
    {
        void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
        }

        /// <summary>
        /// Draws a quad at view depth -dist that spans the camera's frustum, using that camera's
        /// projection matrix, with source bound as _MainTex.
        /// </summary>
        static void DrawLowLevelPlaneAlignedWithCamera(float dist,
                                                RenderTexture source, RenderTexture dest,
                                                Material material, Camera cameraForProjectionMatrix)
        {
            RenderTexture.active = dest;

            material.SetTexture("_MainTex", source);
            bool invertY = true;

            GL.PushMatrix();
            GL.LoadIdentity();
            GL.LoadProjectionMatrix(cameraForProjectionMatrix.projectionMatrix); // must be the camera we operate on, not the main camera!

            // sorry - hacked out the plane corner calculations for the deferred fog here, we don't need those
            var fovY = cameraForProjectionMatrix.fieldOfView * .5f * Mathf.Deg2Rad;
            // Holds cos/sin, the cotangent of the half-angle, so the divisions below multiply by
            // tan. Example: fov 60 and aspect 16/9 give cot 30° ≈ 1.732, so at dist 1 rightX ≈
            // 1.026 and bottomY ≈ 0.577.
            var tanHalfFovY = Mathf.Cos(fovY) / Mathf.Sin(fovY);

            var aspect = cameraForProjectionMatrix.aspect;
            var leftX = aspect / -tanHalfFovY;
            var rightX = aspect / tanHalfFovY;
            var topY = 1f / -tanHalfFovY;
            var bottomY = 1f / tanHalfFovY;
            var z = 1f;

            leftX  *= dist * z;
            rightX *= dist * z;
            topY   *= dist * z;
            bottomY *= dist * z;

            // This value is the Z coordinate of every vertex, placing the plane dist units along
            // -Z in view space.
            var yOffset = -dist;

            // Each pass of the material draws the same quad in turn.
            for (int i = 0; i < material.passCount; ++i) {
                material.SetPass(i);

                GL.Begin(GL.QUADS);

                float _v1, _v2;

                // invertY is set to true, so v is 1 on the first edge drawn and 0 on the second.
                if (invertY) {
                    _v1 = 1f; _v2 = 0f;
                } else {
                    _v1 = 0f; _v2 = 1f;
                }

                GL.TexCoord2(0f, _v1); GL.Vertex3(leftX, topY, yOffset);
                GL.TexCoord2(1f, _v1); GL.Vertex3(rightX, topY, yOffset);
                GL.TexCoord2(1f, _v2); GL.Vertex3(rightX, bottomY, yOffset);
                GL.TexCoord2(0f, _v2); GL.Vertex3(leftX, bottomY, yOffset);

                GL.End();
            }
            GL.PopMatrix();
        }

        /// <summary>
        /// Draws four strips one pixel thick along the left, right, bottom and top edges of dest.
        /// It uses whatever textures the material already holds, because no _MainTex is set here.
        /// </summary>
        static void DrawBorder(RenderTexture dest, Material material)
        {
            RenderTexture.active = dest;

            float x1;
            float x2;
            float y1;
            float y2;
            bool invertY = true;       
            GL.PushMatrix();
            // LoadOrtho maps 0..1 in x and y onto the whole target, so one pixel is 1/width or
            // 1/height.
            GL.LoadOrtho();

            for (int i = 0; i < material.passCount; i++)
            {              
                material.SetPass(i);

                float _v1, _v2;

                if (invertY) {
                    _v1 = 1f; _v2 = 0f;
                } else {
                    _v1 = 0f; _v2 = 1f;
                }

                x1 = 0.0f;
                // Example: a 1920-wide target gives x2 = 1/1920 ≈ 0.00052, one pixel column.
                x2 = 0.0f + 1.0f / (dest.width * 1.0f);
                y1 = 0.0f;
                y2 = 1.0f;
                // One Begin/End pair holds all four quads for this pass.
                GL.Begin(GL.QUADS);
                GL.TexCoord2(0.0f, _v1); GL.Vertex3(x1, y1, 0.1f);
                GL.TexCoord2(1.0f, _v1); GL.Vertex3(x2, y1, 0.1f);
                GL.TexCoord2(1.0f, _v2); GL.Vertex3(x2, y2, 0.1f);
                GL.TexCoord2(0.0f, _v2); GL.Vertex3(x1, y2, 0.1f);

                x1 = 1.0f - 1.0f / (dest.width * 1.0f);
                x2 = 1.0f;
                y1 = 0.0f;
                y2 = 1.0f;
                GL.TexCoord2(0.0f, _v1); GL.Vertex3(x1, y1, 0.1f);
                GL.TexCoord2(1.0f, _v1); GL.Vertex3(x2, y1, 0.1f);
                GL.TexCoord2(1.0f, _v2); GL.Vertex3(x2, y2, 0.1f);
                GL.TexCoord2(0.0f, _v2); GL.Vertex3(x1, y2, 0.1f);

                x1 = 0.0f;
                x2 = 1.0f;
                y1 = 0.0f;
                y2 = 1.0f / (dest.height * 1.0f);
                GL.TexCoord2(0.0f, _v1); GL.Vertex3(x1, y1, 0.1f);
                GL.TexCoord2(1.0f, _v1); GL.Vertex3(x2, y1, 0.1f);
                GL.TexCoord2(1.0f, _v2); GL.Vertex3(x2, y2, 0.1f);
                GL.TexCoord2(0.0f, _v2); GL.Vertex3(x1, y2, 0.1f);

                x1 = 0.0f;
                x2 = 1.0f;
                y1 = 1.0f - 1.0f / (dest.height * 1.0f);
                y2 = 1.0f;
                GL.TexCoord2(0.0f, _v1); GL.Vertex3(x1, y1, 0.1f);
                GL.TexCoord2(1.0f, _v1); GL.Vertex3(x2, y1, 0.1f);
                GL.TexCoord2(1.0f, _v2); GL.Vertex3(x2, y2, 0.1f);
                GL.TexCoord2(0.0f, _v2); GL.Vertex3(x1, y2, 0.1f);
                GL.End();

            }
            GL.PopMatrix();
        }
        /// <summary>
        /// Fills the rectangle x1..x2, y1..y2, in 0..1 ortho coordinates, with source through every
        /// pass. Passing 0, 1, 0, 1 covers the whole target.
        /// </summary>
        static void DrawLowLevelQuad(float x1, float x2, float y1, float y2, RenderTexture source, RenderTexture dest, Material material)
        {
            RenderTexture.active = dest;

            material.SetTexture("_MainTex", source);
            bool invertY = true;
            GL.PushMatrix();
            GL.LoadOrtho();

            for (int i = 0; i < material.passCount; ++i)
            {
                material.SetPass(i);

                GL.Begin(GL.QUADS);

                float _v1, _v2;

                if (invertY) {
                    _v1 = 1f; _v2 = 0f;
                } else {
                    _v1 = 0f; _v2 = 1f;
                }

                // Corners go in the order (x1,y1), (x2,y1), (x2,y2), (x1,y2). u follows x, and v
                // is flipped by invertY.
                GL.TexCoord2(0f, _v1); GL.Vertex3(x1, y1, 0.1f);
                GL.TexCoord2(1f, _v1 ); GL.Vertex3(x2, y1, 0.1f);
                GL.TexCoord2(1f, _v2); GL.Vertex3(x2, y2, 0.1f);
                GL.TexCoord2(0f, _v2); GL.Vertex3(x1, y2, 0.1f);

                GL.End();
            }
            GL.PopMatrix();
        }
    }
}
