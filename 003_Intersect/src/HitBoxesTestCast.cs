/*
 * Casts a ray every frame from the object's position along its forward axis with
 * Physics2.Raycast2, limited by distance and the layers mask, and shows the result as editor
 * gizmos. Update writes the hit into test and hitObject, and OnDrawGizmos reads whatever Update
 * last stored there. When test is valid it draws the path to the impact, a sphere and a mark
 * there, and the surface normal, plus the shape for hitbox hits. Otherwise it draws the ray out to
 * its reach.
 */
using System;
using UnityEngine;
using Facepunch.Intersect;

[AddComponentMenu("Test/Hit Boxes Test Cast")]
public class HitBoxesTestCast : MonoBehaviour
{
    public Color32 ray = Color.black, normal = Color.cyan, impact = Color.red, origin = Color.magenta, point = Color.white;
    public float originMarkSize = 0.25f, enterMarkSize = 0.15f, impactRadius2 = 0.025f, normalLength = 0.25f;
    public float distance = 20f;
    /// <summary>
    /// Raycast2's default mask (-5) clears only bit 2, so every layer but layer 2 is hit by default.
    /// </summary>
    public LayerMask layers = Physics2.kDefaultRaycast2Layers;

    public UnityEngine.Object hitObject;

    private const float maxDrawDistance = 2000f;

    private RaycastHit2 test;

    /// <summary>
    /// Unit vectors halfway between forward (+z) and up, down, right and left; (0,1,1) normalizes
    /// to about (0,0.707,0.707). DrawExit lays its four spokes along these.
    /// </summary>
    private static readonly Vector3 fu = new Vector3(0f, 1f, 1f).normalized;
    private static readonly Vector3 fd = new Vector3(0f, -1f, 1f).normalized;
    private static readonly Vector3 fr = new Vector3(1f, 0f, 1f).normalized;
    private static readonly Vector3 fl = new Vector3(-1f, 0f, 1f).normalized;

    /// <summary>
    /// Draws a four-spoke mark at (0,0,spot) on the local z axis with the spokes leaning forward. A
    /// negative size, as DrawEnter passes, makes them lean backward instead.
    /// </summary>
    private void DrawExit(float spot, float size)
    {
        Vector3 s = new Vector3(0f, 0f, spot);

        Gizmos.DrawLine(s, s + fu * size);

        Gizmos.DrawLine(s, s + fr * size);

        Gizmos.DrawLine(s, s + fd * size);

        Gizmos.DrawLine(s, s + fl * size);
    }

    private void DrawEnter(float spot, float size)
    {
        DrawExit(spot, -size);
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = origin;
        // Puts the gizmos in the object's local space, so the cast appears along local +z from the
        // zero point.
        Gizmos.matrix = transform.localToWorldMatrix;
        DrawExit(0f, originMarkSize);

        if (test.isValid)
        {
            Gizmos.matrix = transform.localToWorldMatrix;
            Vector3 hitpoint = test.point;

            Gizmos.color = impact;
            // Brings the hit point back into local space, so the impact line starts at local zero
            // and the enter mark sits at the hit's depth along the drawn ray.
            Vector3 hitPointLocal = transform.InverseTransformPoint(hitpoint);
            Gizmos.DrawLine(Vector3.zero, hitPointLocal);
            Gizmos.DrawWireSphere(hitPointLocal, impactRadius2);
            Gizmos.color = point;
            DrawEnter(hitPointLocal.z, enterMarkSize);

            Vector3 normal = transform.InverseTransformDirection(test.normal).normalized;
            Gizmos.color = this.normal;
            Gizmos.DrawLine(hitPointLocal, hitPointLocal + normal * normalLength);

            Gizmos.color = impact;

            if (test.isHitboxHit)
            {
                test.shape.GizDraw(false);
            }
        }
        else
        {
            Gizmos.matrix = transform.localToWorldMatrix;
            Gizmos.color = ray;
            // The drawn length is capped at 2000 units even when distance is larger.
            Gizmos.DrawLine(Vector3.zero, Vector3.forward * Mathf.Min(maxDrawDistance, distance));
        }
    }

    private void Update()
    {
        if (Physics2.Raycast2(transform.position, transform.forward, out test, distance, layers.value))
        {
            hitObject = test.id;
            // Unity's object null check: when the hit carries no id object, the collider is stored
            // instead.
            if (!hitObject)
            {
                hitObject = test.collider;
            }
        }
        else
        {
            hitObject = null;
        }
    }
}
