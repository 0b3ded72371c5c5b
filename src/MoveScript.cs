/*
 * Moves a CharacterController from a ScrollCircle joystick. On the ground, the joystick output
 * sets velocity along this object's forward and right axes, and a jump adds JumpSpeed upward.
 * Gravity is subtracted every frame, and the velocity is applied scaled by frame time.
 */
using UnityEngine;

public class MoveScript : MonoBehaviour
{
    [HideInInspector]
    public float MoveSpeed = 15;
    private float gravity = 9.8f;

    [Header("拖拽Canvas/Left")] 
    public ScrollCircle scroll;
    [Space]
    public CharacterController PlayerController;
    public float JumpSpeed = 15;
    public Vector3 MoveVec3;
    private float horizontal;
    private float vertical;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Velocity is recomputed only when grounded, so in the air the last horizontal velocity is
        // kept while y keeps falling by gravity each frame.
        if (PlayerController.isGrounded)
        {
            horizontal = scroll.output.x;
            vertical = scroll.output.y;
            
            MoveVec3 = (transform.forward * vertical + transform.right * horizontal) * MoveSpeed;
            if (Input.GetAxis("Jump") == 1)
            {
                MoveVec3.y = MoveVec3.y + JumpSpeed;
            }
        }
        //重力参与的部分
        MoveVec3.y = MoveVec3.y - gravity * Time.deltaTime;

        PlayerController.Move(MoveVec3 * Time.deltaTime);   //Time.deltaTime为每帧间隔时间，乘以这个之后移动速度与帧率无关
    }
}
