/*
 * Before each cull, turns the camera's near clip plane into the horizontal plane through the plane
 * transform's position by rewriting the projection matrix.
 */
using UnityEngine;
[System.Serializable]

public class ObliqueNear : MonoBehaviour {

    public Transform plane;

    public Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane) {
        // q is the clip-space corner opposite the plane, carried back into camera space.
        Vector4 q = projection.inverse * new Vector4(
            Mathf.Sign(clipPlane.x),
            Mathf.Sign(clipPlane.y),
            1.0f,
            1.0f
        );
        Vector4 c = clipPlane * (2.0F / (Vector4.Dot(clipPlane, q)));
        // Indices 2, 6, 10 and 14 form the third row, and setting it to c minus the fourth row
        // makes c the near plane.
        projection[2] = c.x - projection[3];
        projection[6] = c.y - projection[7];
        projection[10] = c.z - projection[11];
        projection[14] = c.w - projection[15];
        return projection;
    }

    public void OnPreCull() {
        Matrix4x4 projection = camera.projectionMatrix;
        Matrix4x4 worldToCamera = camera.worldToCameraMatrix;
        Vector3 planeWorldPos = worldToCamera.MultiplyPoint(plane.position);
        Vector3 planeWorldNormal = worldToCamera.MultiplyVector(-Vector3.up); // we want the normal facing towards the ground
        planeWorldNormal.Normalize();
        Vector4 plane4 = planeWorldNormal;
        // w makes the plane's own position, and every point level with it, give zero against the
        // plane.
        plane4.w = -Vector3.Dot(planeWorldNormal, planeWorldPos);
        camera.projectionMatrix = CalculateObliqueMatrix(projection, plane4);

    }
}
