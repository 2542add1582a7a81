/*
 * Drives a third-person follow camera that circles and trails a target Transform, with the viewing
 * angle and height steered by single-pointer drags. Start scales a set of screen rectangles from
 * an 800 by 480 layout; Update ignores drags that begin inside them and turns other drags into yaw
 * and height offsets. LateUpdate then eases the camera toward those offsets behind the target each
 * frame. Mouse input is read when the stored platform code equals 7 and touch input otherwise.
 * SetTarget resets the offsets, and MoveToTarget is a separate coroutine that slides the camera
 * toward a given Transform.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using System.Collections;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollowOld : MonoBehaviour
{
    public Transform target;
    public GameObject constants;
    public float distance;
    public float height;
    public float heightDamping;
    public float rotationDamping;
    public int viewDistance;
    private float wantedRotationAngle;
    private float wantedHeight;
    private Quaternion currentRotation;
    private float currentRotationAngle;
    private float currentHeight;
    /// <summary>
    /// Yaw in degrees added to the target's heading; drags accumulate it and SetTarget resets it to
    /// 0.
    /// </summary>
    private float angle_offsetX;
    /// <summary>
    /// Height above the target's pivot that the camera eases toward; both drag handlers clamp it to
    /// the range 0 to 4.5.
    /// </summary>
    private float height_offsetY;
    /// <summary>
    /// Last pointer position, refreshed every drag frame so each frame's delta is measured from the
    /// previous frame, not from where the press began; x is read from touch1 and y from touch2.
    /// </summary>
    private Vector3 touch1;
    private Vector3 touch2;
    public int platform;
    /// <summary>
    /// Screen regions in GUI coordinates (origin at top-left) where a pointer does not steer the
    /// camera.
    /// </summary>
    public Rect rect1;
    public Rect rect2;
    public Rect rect3;
    public Rect rect4;
    public Rect rect5;
    public Rect rect6;
    /// <summary>
    /// While true, drag input is ignored entirely.
    /// </summary>
    public bool inCraneControl;
    public float w;
    public float h;

    /// <summary>
    /// Default values; Unity may replace them with values serialized on the component.
    /// </summary>
    public SmoothFollowOld()
    {
        distance = 10f;
        height = 5f;
        heightDamping = 2f;
        rotationDamping = 3f;
        viewDistance = 20;
    }

    /// <summary>
    /// Rectangles are scaled once here, so a later change of screen size does not move them.
    /// </summary>
    public virtual void Start()
    {
        w = Screen.width;
        h = Screen.height;
        this.platform = ((int) Application.platform);
        this.rect1 =
            new Rect(this.getX(((float) 0)), this.getY(((float) 200)), this.getX(((float) 290)),
                this.getY(((float) 280)));
        this.rect2 =
            new Rect(this.getX(((float) 570)), this.getY(((float) 340)), this.getX(((float) 260)),
                this.getY(((float) 140)));
        this.rect3 =
            new Rect(this.getX(((float) 680)), this.getY(((float) 200)), this.getX(((float) 120)),
                this.getY(((float) 160)));
        // Design y 1000 exceeds the 480-unit layout height, so rect4 and rect5 begin below the
        // bottom edge of the screen at any resolution.
        this.rect4 =
            new Rect(this.getX(((float) 0)), this.getY(((float) 1000)), this.getX(((float) 100)),
                this.getY(((float) 100)));
        this.rect5 =
            new Rect(this.getX(((float) 0)), this.getY(((float) 1000)), this.getX(((float) 100)),
                this.getY(((float) 100)));
    }

    /// <summary>
    /// The height offset starts from the current height field, which the release handlers in Update
    /// also set.
    /// </summary>
    public virtual void SetTarget(Transform obj)
    {
        target = obj;
        angle_offsetX = 0;
        height_offsetY = height;
    }

    public virtual void Update()
    {
        int mouseX;
        mouseX = default(int);
        int mouseX2;
        mouseX2 = default(int);
        int mouseY;
        mouseY = default(int);
        int mouseY2;
        mouseY2 = default(int);
        if (platform == 7)
        {
            // The pointer must fall outside rect1 to rect5 and crane control must be off; y is
            // flipped because mousePosition counts up from the bottom while Rect uses GUI
            // coordinates.
            if ((!this.rect1.Contains(
                 new Vector2(UnityEngine.Input.mousePosition.x,
                     Screen.height - UnityEngine.Input.mousePosition.y))))
                if ((!this.rect2.Contains(
                     new Vector2(UnityEngine.Input.mousePosition.x,
                         Screen.height - UnityEngine.Input.mousePosition.y))))
                    if ((!this.rect3.Contains(
                         new Vector2(UnityEngine.Input.mousePosition.x,
                             Screen.height - UnityEngine.Input.mousePosition.y))))
                        if ((!this.rect4.Contains(
                             new Vector2(UnityEngine.Input.mousePosition.x,
                                 Screen.height - UnityEngine.Input.mousePosition.y))))
                            if ((!this.rect5.Contains(
                                     new Vector2(UnityEngine.Input.mousePosition.x,
                                         Screen.height - UnityEngine.Input.mousePosition.y)) &&
                                 !this.inCraneControl))
                            {
                                if (Input.GetMouseButtonDown(0))
                                {
                                    this.touch1 = UnityEngine.Input.mousePosition;
                                    this.touch2 = UnityEngine.Input.mousePosition;
                                }

                                if (Input.GetMouseButton(0))
                                {
                                    mouseX = (int) this.touch1.x;
                                    mouseX2 = (int) UnityEngine.Input.mousePosition.x;
                                    mouseY = (int) this.touch2.y;
                                    mouseY2 = (int) UnityEngine.Input.mousePosition.y;
                                    // Integer division truncates: a 5 px move adds 2 degrees, and
                                    // a 1 px move in either direction adds nothing.
                                    this.angle_offsetX += ((mouseX2 - mouseX) / 2);
                                    // Dragging 40 px upward lowers the offset by 2 before
                                    // clamping.
                                    this.height_offsetY -= ((mouseY2 - mouseY) / 20f);
                                    if ((!(this.height_offsetY >= 0)))
                                        this.height_offsetY = 0;
                                    if ((!(this.height_offsetY <= (4.5f))))
                                        this.height_offsetY = 4.5f;
                                    // Higher damping while dragging makes the camera track the
                                    // offsets more tightly; release restores only rotationDamping,
                                    // so heightDamping stays at 6.
                                    this.rotationDamping = 6;
                                    this.heightDamping = 6;
                                    this.touch1 = UnityEngine.Input.mousePosition;
                                    this.touch2 = UnityEngine.Input.mousePosition;
                                }

                                if (Input.GetMouseButtonUp(0))
                                {
                                    this.rotationDamping = 2;
                                    // LateUpdate reads height_offsetY rather than height, so this
                                    // value matters only on the next SetTarget.
                                    this.height = 0.5f;
                                }
                            }
        }
        else
        {
            // The loop condition requires exactly one touch, so the body runs at most once, with i
            // = 0.
            for (int i = 0; (i < UnityEngine.Input.touchCount) && (UnityEngine.Input.touchCount == 1); i++)
            {
                UnityEngine.Touch touch = UnityEngine.Input.GetTouch(i);
                // Only rect1 to rect4 are checked on the touch path.
                if ((!this.rect1.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y))))
                    if ((!this.rect2.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y))))
                        if ((!this.rect4.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y))))
                            if ((!this.rect3.Contains(
                                     new Vector2(touch.position.x, Screen.height - touch.position.y)) &&
                                 !this.inCraneControl))
                            {
                                if (touch.phase == UnityEngine.TouchPhase.Began)
                                {
                                    this.touch1 = ((Vector3) touch.position);
                                    this.touch2 = ((Vector3) touch.position);
                                }

                                if (touch.phase == UnityEngine.TouchPhase.Moved)
                                {
                                    mouseX = (int) this.touch1.x;
                                    mouseX2 = (int) UnityEngine.Input.mousePosition.x;
                                    mouseY = (int) this.touch2.y;
                                    mouseY2 = (int) UnityEngine.Input.mousePosition.y;
                                    this.angle_offsetX += ((mouseX2 - mouseX) / 2);
                                    // On this path an upward move raises the height offset.
                                    this.height_offsetY += ((mouseY2 - mouseY) / 20f);
                                    if ((!(this.height_offsetY >= 0)))
                                        this.height_offsetY = 0;
                                    if ((!(this.height_offsetY <= (4.5f))))
                                        this.height_offsetY = 4.5f;
                                    this.touch1 = ((Vector3) touch.position);
                                    this.touch2 = ((Vector3) touch.position);
                                    this.rotationDamping = 6;
                                    this.heightDamping = 6;
                                }

                                if (touch.phase == UnityEngine.TouchPhase.Ended)
                                {
                                    this.rotationDamping = 2;
                                    this.height = 1;
                                }
                            }
            }
        }
    }

    /// <summary>
    /// Meant to run as a coroutine: it advances once per frame by frame time, so the move takes
    /// about one second. It eases from the current position to a point viewDistance units behind
    /// the target along the camera's current forward. While a target is set, LateUpdate also
    /// rewrites the position every frame.
    /// </summary>
    public virtual IEnumerator MoveToTarget(Transform target)
    {
        Vector3 sourcePos;
        sourcePos = this.transform.position;
        Vector3 destPos;
        destPos = (target.position - (this.transform.forward * (((float) viewDistance))));
        float t;
        t = 0;
        while ((t < 1f))
        {
            this.transform.position = Vector3.Lerp(sourcePos, destPos, Mathf.SmoothStep(((float) 0), ((float) 1), t));
            t += Time.deltaTime;
            yield return (object) null;
        }
    }

    /// <summary>
    /// Runs after every Update, so offsets changed by input this frame are applied in the same
    /// frame.
    /// </summary>
    public virtual void LateUpdate()
    {
        // Unity's bool conversion is false for a null or destroyed target, so nothing moves.
        if (!((bool) target))
            return;
        this.wantedRotationAngle = ((target.eulerAngles.y + angle_offsetX) + ((float) 0));
        this.wantedHeight = (((target.position.y + ((float) 0)) + height_offsetY) + ((float) 0));
        this.currentRotationAngle = this.transform.eulerAngles.y;
        this.currentHeight = this.transform.position.y;
        // LerpAngle takes the short way across 0/360; with damping 6 and a 0.02 s frame, the
        // factor is 0.12, closing 12% of the gap each frame.
        this.currentRotationAngle =
            Mathf.LerpAngle(this.currentRotationAngle, this.wantedRotationAngle, this.rotationDamping * Time.deltaTime);
        this.currentHeight = Mathf.Lerp(this.currentHeight, this.wantedHeight, this.heightDamping * Time.deltaTime);
        this.currentRotation = Quaternion.Euler(((float) 0), this.currentRotationAngle, ((float) 0));
        // The camera is placed at the target and pushed back by distance along the smoothed yaw;
        // its y is then replaced by the smoothed height before it turns to look at the target.
        this.transform.position = target.position;
        this.transform.position = (this.transform.position - ((this.currentRotation * Vector3.forward) * this.distance));
        float y;
        y = this.currentHeight;
        Vector3 v;
        v = this.transform.position;
        v.y = y;
        this.transform.position = v;
        this.transform.LookAt(target);
    }

    public virtual void OnGUI()
    {
    }

    /// <summary>
    /// Maps an x from the 800-wide layout to pixels: on a 1600-pixel-wide screen, 400 becomes 50
    /// percent and then 800.
    /// </summary>
    public virtual float getX(float valX)
    {
        float x;
        x = ((valX / ((float) 800)) * 100f);
        return ((x / 100f) * Screen.width);
    }

    /// <summary>
    /// Same scaling for y against a 480-high layout: 240 on a 960-pixel-high screen gives 480.
    /// </summary>
    public virtual float getY(float valY)
    {
        float x;
        x = ((valY / ((float) 480)) * 100f);
        return ((x / 100f) * Screen.height);
    }

    public virtual void Main()
    {
    }
}
