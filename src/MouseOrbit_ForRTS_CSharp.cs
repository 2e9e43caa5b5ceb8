/*
    This script will let your camera orbit around a target,while keeping
    updown calibration.Moreover,you can move the camera,zoom in and zoom 
    out.

    Control:
    Mouse left button: moving the camera.
    Mouse right button:rotate
    Mouse Sccollwheel:zoom in,zoom out.
*/
using UnityEngine;

public class MouseOrbit_ForRTS_CSharp : MonoBehaviour
{


    public float ZoomSpeed = 10.0f;
    public float MovingSpeed = 0.5f;
    public float RotateSpeed = 1.0f;
    public float distance = 5.0f;


    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButton(0))
        {
            float deltaX = Input.GetAxis("Mouse X") * MovingSpeed;
            float deltaY = Input.GetAxis("Mouse Y") * MovingSpeed;
            //把鼠标的移动量转换成相对父物体的移动方向和大小

            Quaternion rotation = Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0);

            //根据计算得出的rotation和鼠标移动的大小就可以计算出目标移动量

            transform.position = rotation * new Vector3(-deltaX, 0, -deltaY) + transform.position;

        }
        if (Input.GetAxis("Mouse ScrollWheel") != 0)
        {
            // Distance tracks the gap to the orbit pivot. With a scroll of 0.1 and ZoomSpeed 10,
            // the camera moves 1 unit forward and distance drops from 5 to 4.
            float deltaZoom = -Input.GetAxis("Mouse ScrollWheel") * ZoomSpeed;
            transform.Translate(0, 0, -deltaZoom);
            distance += deltaZoom;
        }
        if (Input.GetMouseButton(1))
        {
            float deltaX = Input.GetAxis("Mouse X") * RotateSpeed;
            float deltaY = -Input.GetAxis("Mouse Y") * RotateSpeed;
            // The pivot is taken before rotating, then the camera is placed back at distance from
            // it, so it orbits.
            Vector3 target = transform.rotation * new Vector3(0, 0, distance) + transform.position;
            transform.Rotate(0, deltaX, 0, Space.World);
            // World yaw plus local pitch keeps the horizon level.
            transform.Rotate(deltaY, 0, 0);
            transform.position = transform.rotation * new Vector3(0, 0, -distance) + target;
        }

    }
}
