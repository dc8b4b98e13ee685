/*
 * Each frame, every touch that has just begun is cast as a ray from the main camera: if it hits a
 * collider within 10000 units, that object's material turns red; otherwise a sphere is spawned at
 * the touch point, converted to world space through this object's camera.
 */
using System;
[System.Serializable]public class test : UnityEngine.MonoBehaviour
{
    public test()
    {
    }
    public virtual void Update()
    {
        for (int idx = 0; idx < UnityEngine.Input.touchCount; idx++)
        {
            // Only the Began phase counts, so a held finger acts once.
            if (UnityEngine.Input.GetTouch(idx).phase == UnityEngine.TouchPhase.Began)
            {
                UnityEngine.RaycastHit hit = default(UnityEngine.RaycastHit);
                UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(idx).position);
                if (UnityEngine.Physics.Raycast(ray, out hit, 10000f))
                {
                    hit.transform.gameObject.renderer.material.color = UnityEngine.Color.red;
                }
                else
                {
                    UnityEngine.Vector2 pos = UnityEngine.Input.GetTouch(idx).position;
                    UnityEngine.Vector3 loc = this.camera.ScreenToWorldPoint(new UnityEngine.Vector3(pos.x, pos.y, this.camera.nearClipPlane));
                    // Depth is forced to -2 whatever the conversion gave.
                    loc.z = -2;
                    UnityEngine.GameObject sphere = UnityEngine.GameObject.CreatePrimitive(UnityEngine.PrimitiveType.Sphere);
                    sphere.transform.position = loc;
                    sphere.transform.localScale = new UnityEngine.Vector3(2, 2, 2);
                    // With a collider, a later touch on this sphere can hit it and turn it red.
                    sphere.AddComponent<UnityEngine.SphereCollider>();
                }
            }
        }
    }
    public virtual void Main()
    {
    }
}
