/*
 * Turns the globe camera rig toward a chosen country. StartAutoMove passes the first child's world
 * position as the camera point. AutoMove first rolls CamPivot back near level, then yaws around
 * world Y and pitches around its own X over 200 easing steps. A counter shared through MainManager
 * lets a newer move stop an older one between steps.
 */
using UnityEngine;
using System.Collections;

public class MainGlobeCamera : MonoBehaviour {

	private MainManager MM;
	private Transform tsPivot;

	private void Start () {

		MM = GameObject.FindWithTag("MainManager").GetComponent<MainManager>();
		tsPivot = GameObject.Find("CamPivot").transform;
	}

	// 나라 선택시 실행
	public void StartAutoMove (Vector3 vDest) {

		StartCoroutine(AutoMove(gameObject.transform.GetChild(0).transform.position, vDest));
	}

	private IEnumerator AutoMove(Vector3 vCamera, Vector3 vDest) {

		// Each turn raises the counter, so a newer turn, from the select or the trial panel, ends
		// this one at its next step.
		int moveSaved = ++MM.cameraMoveCounter;		// 버튼 눌렸는지 판별

		int div = 200;
		// Headings compare only the horizontal parts of the two points.
		Vector3 orthoVcamera = new Vector3(vCamera.x, 0f, vCamera.z);
		Vector3 orthoVdest = new Vector3(vDest.x, 0f, vDest.z);
		float cameraAngle = GetAngleX360(orthoVcamera);
		float destAngle = GetAngleX360(orthoVdest);

		float xDiff = destAngle - cameraAngle;
		float xAngle = 0f;

		// When the points lie on opposite sides of z = 0, the turn is picked to cross the wrap of
		// the 0–360 scale; e.g. camera 350 and destination 10 give xDiff -340, so xAngle = 360 -
		// 350 + 10 = 20.
		if(orthoVdest.z < 0 && orthoVcamera.z > 0f) {
			if(xDiff < -180) {
				xAngle = 360f-cameraAngle+destAngle;
			} else {
				xAngle = -Mathf.Abs(xDiff);
			}
		} else if(orthoVdest.z > 0 && orthoVcamera.z < 0f) {
			if(xDiff > 180) {
				xAngle = -(360f-destAngle+cameraAngle);
			} else {
				xAngle = Mathf.Abs(xDiff);
			}
		} else {
			xAngle = xDiff;
		}

		float yAngle = GetAngleUD(vCamera, vDest);

		//
		// A. PivotZ축 정리
		//
		while((moveSaved == MM.cameraMoveCounter) && ((tsPivot.eulerAngles.z > 5f && tsPivot.eulerAngles.z < 180f) || (tsPivot.eulerAngles.z > 180f && tsPivot.eulerAngles.z < 355f))) {
			float temp = tsPivot.eulerAngles.z;
			if(temp > 5f && temp < 180f) {
				tsPivot.Rotate(0f, 0f, 0f-0.8f);
			} else if(temp < 355f && temp >= 180f) {
				tsPivot.Rotate(0f, 0f, 0.8f);
			}

			yield return new WaitForSeconds(0.01f);
		}


		//
		// B. Y축 회전
		//
		int n = 1;
		// Step n turns by x100 - (n-1)*x100/199, which shrinks linearly from xAngle/100 to zero at
		// n = 200. The 200 steps add up to exactly xAngle (and likewise yAngle), giving an
		// ease-out.
		float x100 = xAngle / 100f;
		float x100_199 = x100 / 199f;
		float y100 = yAngle / 100f;
		float y100_199 = y100 / 199f;
		while((moveSaved == MM.cameraMoveCounter) && (n < div+1)) {

			float aMove = x100 - (n-1) * x100_199;
			float bMove = y100 - (n-1) * y100_199;

			// Yaw is applied in world space so the globe axis stays upright, while pitch uses the
			// rig's own X axis.
			transform.Rotate(0f, aMove, 0f, Space.World);
			transform.Rotate(bMove, 0f, 0f, Space.Self);

			yield return new WaitForSeconds(0.01f);

			n++;
		}
	}


	/**
	 * 내부주석) 초기방향 벡터 입력받아서 360도 내외 값 리턴시키기  / y값은 버림 / 경도각도
	 */
	private float GetAngleX360(Vector3 dest) {

		// Vectors with negative z get 0–180 and the rest get 180–360; e.g. (0,0,-1) gives 90 and
		// (0,0,1) gives 270.
		float result;
		result = Vector3.Angle(Vector3.right, dest);
		if(Vector3.Angle(Vector3.forward, dest) > 90f) 	return result;
		else										return 360f - result;
	}


	/**
	 * 내부주석) 카메라 벡터와 목적지 벡터의 상하 각도 차이 리턴시키기
	 */
	private float GetAngleUD(Vector3 vCamera, Vector3 vDest) {

		Vector3 orthoVcamera = new Vector3(vCamera.x, 0f, vCamera.z);
		Vector3 orthoVdest = new Vector3(vDest.x, 0f, vDest.z);

		float vCameraAngle = Vector3.Angle(orthoVcamera, vCamera);
		float vDestAngle = Vector3.Angle(orthoVdest, vDest);

		if(vCamera.y < 0) vCameraAngle = 0f-vCameraAngle;
		if(vDest.y < 0) vDestAngle = 0f-vDestAngle;

		// Each elevation is signed by y, so the result is destination minus camera elevation; e.g.
		// camera 10 degrees up and destination 30 up gives 20.
		float ret = vCameraAngle - vDestAngle;

		return 0f-ret;
	}

}
