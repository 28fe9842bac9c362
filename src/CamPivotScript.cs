/*
 * Turns the camera pivot (this object) around the globe with one-finger drags, and turns it
 * automatically toward a point. Update converts each drag delta into yaw and pitch, scaled by the
 * main camera's orthographic size, then uses ZtoZero to nudge the roll back toward zero.
 * StartAutoMove launches AutoMove, which first unrolls the pivot and then eases yaw and pitch over
 * 200 steps. clickCount and autoMove are shared: a new touch raises clickCount, which halts a
 * running AutoMove, and a drag over empty space also clears autoMove.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CamPivotScript : MonoBehaviour {
    GameObject OBJcamPivot; //-- 카메라 피벗 오브젝트
    Transform trCamPivot; //-- 카메라 피벗 트랜스폼

    GameObject OBJMCamera; //-- 메인 카메라 오브젝트
    Camera MCamera; //-- 메인 카메라 컴포넌트

    Camera ECamera; //-- 이펙트 카메라 컴포넌트
    
    public float sensitivity = 1f; //-- 민감도
    float speed; //-- 속도
    
    Vector3 prevPoint; //-- 이전 마우스 좌표
    Vector3 nowPoint; //-- 현재 마우스 좌표

    Vector2 moveDirect; //-- 움직임 방향

    /// <summary>
    /// True while AutoMove runs; clearing it ends the move.
    /// </summary>
    public bool autoMove = false;

    /// <summary>
    /// Counts touch starts. AutoMove stops once this differs from the copy it saved.
    /// </summary>
    public int clickCount = 0;
    
    void Start() {
        OBJcamPivot = gameObject;
        trCamPivot = OBJcamPivot.GetComponent<Transform>();

        OBJMCamera = trCamPivot.GetChild(0).gameObject;
        MCamera = OBJMCamera.GetComponent<Camera>();

        ECamera = OBJMCamera.transform.GetChild (0).GetComponent<Camera>();
        
    }

    void Update() {
        if(Input.touchCount > 0) {
            // A more zoomed-out camera turns faster: an orthographic size of 16 gives 2 degrees
            // per pixel of drag at sensitivity 1.
            speed = MCamera.orthographicSize / 8f;

            if(Input.touchCount == 1) {
				//-- 빈 화면을 클릭했을 때만 작동
				if(UICamera.hoveredObject.collider2D == null){
					if(UICamera.hoveredObject.collider == null ) {
				        if(Input.GetTouch(0).phase == TouchPhase.Began) {					
					   	 	autoMove = false;
					    	prevPoint = Input.GetTouch(0).position;
							++clickCount;
				    	}else if(Input.GetTouch(0).phase == TouchPhase.Moved) {
					    	nowPoint = Input.GetTouch(0).position;
				        
					    	moveDirect.x = prevPoint.x - nowPoint.x;
					    	moveDirect.y = prevPoint.y - nowPoint.y;
					
					    	moveDirect.x *= sensitivity;
					    	moveDirect.y *= sensitivity;
				
					    	// A component beyond ±120 after sensitivity is set to zero, not
					    	// clamped, so a sudden jump between frames gives no turn on that axis.
					    	if(moveDirect.x > 120) {
					    		moveDirect.x = 0f;
					    	}
					    	if(moveDirect.x < -120) {
					    		moveDirect.x = 0f;
					    	}
					    	if(moveDirect.y > 120) {
					    		moveDirect.y = 0f;
					    	}
					    	if(moveDirect.y < -120) {
					    		moveDirect.y = 0f;
					    	}
				
					    	transform.Rotate(Vector3.down, moveDirect.x * speed,Space.Self); //-- Y축 회전
					    	transform.Rotate(Vector3.right, moveDirect.y * speed,Space.Self); //-- X축 회전

				
					    	// Within a degree of yaw 90 or 270, the extra turn about left undoes
					    	// the pitch just applied, so vertical drags there give no net tilt.
					    	if(trCamPivot.localEulerAngles.y > 89 && trCamPivot.localEulerAngles.y < 91){
					    		trCamPivot.Rotate(Vector3.left, moveDirect.y * speed,Space.Self);
					    	}
					
					    	if(trCamPivot.localEulerAngles.y > 269 && trCamPivot.localEulerAngles.y < 271){
					    		trCamPivot.Rotate(Vector3.left, moveDirect.y * speed,Space.Self);
					    	}
				
					    	prevPoint = nowPoint;
					    	            
					    	// Each ZtoZero call moves the roll 0.15 degrees toward zero, so three
					    	// calls give up to 0.45 degrees per drag frame.
					    	ZtoZero();
					    	ZtoZero();
					        ZtoZero();

					    	prevPoint = nowPoint;
				    	}
					}else if(UICamera.hoveredObject.collider.tag != "City"){
						if(Input.GetTouch(0).phase == TouchPhase.Began) {						
							prevPoint = Input.GetTouch(0).position;
							++clickCount;
						}else if(Input.GetTouch(0).phase == TouchPhase.Moved) {
							nowPoint = Input.GetTouch(0).position;
							
							moveDirect.x = prevPoint.x - nowPoint.x;
							moveDirect.y = prevPoint.y - nowPoint.y;
							
							moveDirect.x *= sensitivity;
							moveDirect.y *= sensitivity;
							
							if(moveDirect.x > 120) {
								moveDirect.x = 0f;
							}
							if(moveDirect.x < -120) {
								moveDirect.x = 0f;
							}
							if(moveDirect.y > 120) {
								moveDirect.y = 0f;
							}
							if(moveDirect.y < -120) {
								moveDirect.y = 0f;
							}
							
							transform.Rotate(Vector3.down, moveDirect.x * speed,Space.Self); //-- Y축 회전
							transform.Rotate(Vector3.right, moveDirect.y * speed,Space.Self); //-- X축 회전
							
							
							if(trCamPivot.localEulerAngles.y > 89 && trCamPivot.localEulerAngles.y < 91){
								trCamPivot.Rotate(Vector3.left, moveDirect.y * speed,Space.Self);
							}
							
							if(trCamPivot.localEulerAngles.y > 269 && trCamPivot.localEulerAngles.y < 271){
								trCamPivot.Rotate(Vector3.left, moveDirect.y * speed,Space.Self);
							}
							prevPoint = nowPoint;
							ZtoZero();
							ZtoZero();
						    ZtoZero();
						}	
					}
				}
            }else if(Input.touchCount == 2) {
			}
        }
    }
    
    void ZtoZero() {
        // A roll above 0 and up to 180 turns back by 0.15 degrees; a roll above 180 turns forward
        // by 0.15 degrees.
        if(trCamPivot.localEulerAngles.z > 0) {
            if(trCamPivot.localEulerAngles.z > 180) {
                
            }else{
                if(Input.touchCount == 1) {
                    trCamPivot.Rotate(Vector3.back, 0.15f,Space.Self);
                }else{
                    trCamPivot.Rotate(Vector3.back, 0.15f,Space.Self);
                }
            }
        }
        
        if(trCamPivot.localEulerAngles.z < 360) {
            if(trCamPivot.localEulerAngles.z <= 180) {
                
            }else{
                if(Input.touchCount == 1) {
                    trCamPivot.Rotate(Vector3.forward, 0.15f,Space.Self);
                }else{
                    trCamPivot.Rotate(Vector3.forward, 0.15f,Space.Self);
                }
            }
        }  
    }

    public void StartAutoMove(Vector3 vDest) {
        // The main camera's world position stands for the current view direction.
        StartCoroutine(AutoMove(gameObject.transform.GetChild (0).transform.position, vDest));
    }

    IEnumerator AutoMove(Vector3 vCamera, Vector3 vDest) {
        // Any touch start after this point makes clickCount differ from the saved copy and ends
        // both loops below.
        int clickSaved = clickCount;
        int div = 200;

        Vector3 orthoVcamera = new Vector3(vCamera.x, 0f, vCamera.z);
        Vector3 orthoVdest = new Vector3(vDest.x, 0f, vDest.z);

        //Find XAngle
        float cameraAngle = GetAngleX360(orthoVcamera);
        float destAngle = GetAngleX360(orthoVdest);
        float xDiff = destAngle - cameraAngle;
        float xAngle = 0f;

        // When the two points lie on opposite sides of z = 0, the sign is chosen so the turn goes
        // the short way. For example, a camera heading of 350 and a destination heading of 10 give
        // xDiff −340 and xAngle 360 − 350 + 10 = 20.
        if(orthoVdest.z < 0f && orthoVcamera.z > 0f){
            if(xDiff < -180f) {
                xAngle = 360f - cameraAngle + destAngle;
            } else {
                xAngle = -Mathf.Abs(xDiff);
            }
        } else if(orthoVdest.z > 0f && orthoVcamera.z < 0f) {
            if(xDiff > 180f) {
                xAngle = -(360f - destAngle + cameraAngle);
            } else {
                xAngle = Mathf.Abs(xDiff);
            }
        } else {
            xAngle = xDiff;
        }

        //Find YAngle
        float yAngle = GetAngleUD(vCamera, vDest);

        autoMove = true;

        int n = 1;

        // Step n turns by x100 − (n − 1)·x100/199, falling linearly from x100 to 0 over 200 steps,
        // and the steps add up to 100·x100, the full xAngle. For xAngle 90, the first step is 0.9
        // degrees and the last is 0.
        float x100 = xAngle/100f;
        float y100 = yAngle/100f;
        float x100_199 = x100 / (div - 1);
        float y100_199 = y100 / (div - 1);

        // Unrolls the pivot in 0.8 degree steps every 0.01 s while its roll lies outside 5 degrees
        // of zero.
        while(clickCount == clickSaved && autoMove && (trCamPivot.eulerAngles.z > 5.0f && trCamPivot.eulerAngles.z < 180.0f) || (trCamPivot.eulerAngles.z > 180.0f && trCamPivot.eulerAngles.z < 355.0f))
        {
            float tempZ = trCamPivot.eulerAngles.z;

            if(tempZ > 5.0f && tempZ < 180.0f)
            {
                trCamPivot.Rotate(0f,0f, -0.8f);
            }
            else if(tempZ < 355.0f && tempZ >= 180.0f)
            {
                trCamPivot.Rotate(0f, 0f, 0.8f);
            }
            yield return new WaitForSeconds(0.01f);
        }
        while(clickCount == clickSaved && autoMove && n < div + 1) {
            float tempX = x100 - (n - 1) * x100_199;
            float tempY = y100 - (n - 1) * y100_199;
            

			// Yaw turns about world up; pitch turns about the pivot's own x axis.
			transform.Rotate(0, tempX, 0, Space.World);
			transform.Rotate(tempY, 0, 0, Space.Self);
            
            
            yield return new WaitForSeconds(0.01f);
            ++n;
        }
        // A move that ran to its end, with no newer touch or move, is over.
        if(clickCount == clickSaved) {
            autoMove = false;
        }
    }

    public static float GetAngleX360(Vector3 dest) {
        // Returns a point's heading in the xz plane, measured from +x: (0,0,−1) gives 90 and
        // (0,0,1) gives 270.
        float angle = Vector3.Angle(Vector3.right, dest);

        if(Vector3.Angle(Vector3.forward, dest) > 90f) {
            return angle;
        }else{
            return 360f-angle;
        }
    }

    float GetAngleUD(Vector3 vCamera, Vector3 vDest) {
        Vector3 previewVcamera = new Vector3(vCamera.x, 0f, vCamera.z);
        Vector3 previewVdest = new Vector3(vDest.x, 0f, vDest.z);

        // Each angle is the point's elevation above the xz plane, made negative below it. The
        // result is the destination's elevation minus the camera's, so 0 and 30 give 30.
        float AngleCamera = Vector3.Angle(previewVcamera, vCamera);
        float AngleDest = Vector3.Angle(previewVdest, vDest);
        int zero = 0;
        
        if(vCamera.y < zero) {
            AngleCamera = -AngleCamera;
        }
        
        if(vDest.y < zero) {
            AngleDest = -AngleDest;
        }
       
        float angle = AngleCamera - AngleDest;
        angle = -angle;
        
        return angle;
    }
}
