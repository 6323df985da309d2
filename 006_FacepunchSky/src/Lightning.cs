/*
 * Draws the lightning mesh as a square facing the camera, just beyond the near clip plane, while
 * the rain cloud reports lightning on. Think updates render. SkyRender rebuilds the placement
 * matrix for the given camera on each call and then draws through the base class; when render is
 * false it draws nothing and leaves the matrix unchanged.
 */
using UnityEngine;

namespace Facepunch.Sky {
public class Lightning : EnvironmentMeshComponent
{
	public void Think() {
		render = Environment.Components.RainCloud.lightningOn;
	}
	
	public void SkyRender(Camera camera) {
		Vector3 scale;
		
		if (render) {
			Vector3    nPosition,    fPosition;
			Quaternion forwardRotation;
			
			// The corner points sit 0.1 units past the near plane so the quad is not clipped.
			Vector3 viewportPoint = new Vector3(0f, 0f, camera.nearClipPlane + 0.1f);
			Vector3 otherViewportPoint = new Vector3(1f, 1f, camera.nearClipPlane + 0.1f);
			
			nPosition = camera.ViewportToWorldPoint(viewportPoint);
			fPosition = camera.ViewportToWorldPoint(otherViewportPoint);
			
			viewportPoint = new Vector3(0f, 1f, camera.nearClipPlane + 0.1f);
			otherViewportPoint = new Vector3(0.5f, 0.5f, camera.nearClipPlane + 0.1f);
			
			Vector3 ulCorner = camera.ViewportToWorldPoint(viewportPoint);
			
			Vector3 centre = camera.ViewportToWorldPoint(otherViewportPoint);
			
			Plane rPlane = new Plane((fPosition - ulCorner), ulCorner);
			
			// Each plane's normal runs along one view edge, so the distance gives that edge's
			// length: scale.x is the view width and scale.y is the view height at that depth.
			scale.x = rPlane.GetDistanceToPoint(fPosition);
			
			Plane uPlane = new Plane((ulCorner - nPosition), nPosition);
			
			scale.y = uPlane.GetDistanceToPoint(ulCorner);
			
			float absScale0 = Mathf.Abs(scale.x);
			float absScale1 = Mathf.Abs(scale.y);
			
			// Both axes take the larger extent, which keeps the quad square. For example, a width
			// of 0.4 and a height of 0.225 give a scale of (0.4, 0.4, 0.4).
			scale.z = Mathf.Max(absScale0, absScale1);
			scale.x = scale.z * (scale.x / absScale0);
			scale.y = scale.z * (scale.y / absScale1);
			
			Vector3 rVector = (fPosition - ulCorner);
			Vector3 tVector = (nPosition - ulCorner);
			
			// Right crossed with down points from the view back toward the camera. LookRotation
			// uses world up as its default up vector.
			forwardRotation = Quaternion.LookRotation
			(
				Vector3.Cross(rVector.normalized, tVector.normalized)
			);
			
			overrideMatrix = Matrix4x4.TRS(centre, forwardRotation, scale);
			
			base.SkyRender(camera);
		}
	}
	
	protected override void OnEnvironmentShutDown() {}
}
}
