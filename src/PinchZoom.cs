using UnityEngine;

// 핀치 줌 스크립트.
public class PinchZoom : MonoBehaviour
{
    /// <summary>
    /// Applied per pixel of change in finger distance.
    /// </summary>
    public float perspectiveZoomSpeed = 0.5f;       // 원근 투영의 줌 속도.
    public float orthoZoomSpeed = 0.5f;             // 직사각형 투영의 줌 속도.
    Camera ECamera;
    public float magdiff;
    public float OrthoSizeInCamera;
    void Start()
    {
        ECamera = gameObject.transform.GetChild(0).GetComponent<Camera>();
    }

    void Update()
    {
        // Copied every frame so the current size shows in the Inspector.
        OrthoSizeInCamera = camera.orthographicSize;

        if (Input.touchCount == 2)
        {
            // 터치 정보를 가져온다.
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);
            
            // 손가락 마지막 위치를 구한다.
            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
            
            // 과거의 손가락 사이의 벡터와 현재의 손가락 사이의 벡터를 구한다.
            float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
            
            // 과거 벡터와 현재 벡터 간의 차이를 구한다.
            float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;
            
            // Kept public so the last pinch delta shows in the Inspector.
            magdiff = deltaMagnitudeDiff;


            // 줌을 실행한다.
            if (camera.isOrthoGraphic)
            {
                // Scales by the current size, so zoom speed stays proportional: size 1.0 with a 20
                // px pinch adds 20 * 0.5 * 1.0 / 150, about 0.067.
                float sizeChange = deltaMagnitudeDiff * orthoZoomSpeed * camera.orthographicSize / 150;
                // 직사각형 투영의 경우.
                // 각각의 터치 간격에 따른 시야 크기를 변경한다.
                camera.orthographicSize += sizeChange;

                ECamera.orthographicSize += sizeChange;

                camera.orthographicSize = Mathf.Clamp(camera.orthographicSize, 0.1f, 1.3f);
                // Set from the clamped main camera size so both cameras end with the same size.
                ECamera.orthographicSize = Mathf.Clamp(camera.orthographicSize, 0.1f, 1.3f);
            }
            else
            {
                // 원근 투영의 경우.
                // 각각의 터치 간격에 따른 시야각을 변경한다.
                camera.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;

                // 시야각을 0에서 180 이내로 제한한다.
                camera.fieldOfView = Mathf.Clamp(camera.fieldOfView, 0.1f, 179.9f);
            }
        }

        // Wheel steps are clamped to the same 0.1 to 1.3 range the pinch keeps.
        if (Input.GetAxis("Mouse ScrollWheel") > 0) // 마우스 휠을 올리면
        {
            camera.orthographicSize -= 0.1f;
            ECamera.orthographicSize -= 0.1f;
        }
        if (Input.GetAxis("Mouse ScrollWheel") < 0) // 마우스 휠을 내리면
        {
            camera.orthographicSize += 0.1f;
            ECamera.orthographicSize += 0.1f;
        }
        if (Input.GetAxis("Mouse ScrollWheel") != 0)
        {
            camera.orthographicSize = Mathf.Clamp(camera.orthographicSize, 0.1f, 1.3f);
            ECamera.orthographicSize = Mathf.Clamp(camera.orthographicSize, 0.1f, 1.3f);
        }
    }
}
