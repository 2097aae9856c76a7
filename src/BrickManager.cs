/*
 * Runs a brick-stacking round. Awake lays full-width ground bricks up to the camera's height,
 * places the finish line and creates the first player brick. FlyInNextPlayerBrick slides each new
 * brick in from alternating sides, and Move then swings it back and forth. StopMoving lands it on
 * the brick below: it trims the overhang into a falling piece, then either sends the next brick or
 * raises OnWin. A miss drops the brick and raises OnLoose. All of these share the bricks list,
 * whose last entry is the active brick, and actualRunningTween, which holds its current movement
 * tween.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using SVGImporter;

[NodePath("Actions/Brick Manager")]
[FriendlyName ("Brick Manager")]

public class BrickManager : MonoBehaviour {

    /// <summary>
    /// Topmost entry of bricks, which is the brick being moved or just placed; null while the list
    /// is empty.
    /// </summary>
    Brick ActualBrick {
        get {
            if (bricks.Count > 0) {
                return bricks[bricks.Count - 1];
            }
            return null;
        }
    }

    /// <summary>
    /// The brick directly under ActualBrick, which StopMoving measures the landing against.
    /// </summary>
    Brick LastBrick {
        get {
            if (bricks.Count > 1) {
                return bricks[bricks.Count - 2];
            }
            return null;
        }
    }

    /// <summary>
    /// StopMoving fills both values with this manager's own GameObject name and GameObject.
    /// </summary>
    public class BrickEventArgs: System.EventArgs 
    {
        private string m_EventName;
        private GameObject m_Sender;
        public BrickEventArgs (string eventName, GameObject sender)
        {
            m_Sender = sender;
            m_EventName = eventName;
        }
        [FriendlyName ("Sender", "The GameObject that sent this event (if available).")]
        public GameObject Sender { get { return m_Sender; } }
        [FriendlyName ("Event Name", "The name of the custom event.")]
        public string EventName { get { return m_EventName; } }    
    }

    public delegate void uScriptEventHandler (object sender, BrickEventArgs args);

    [HeaderAttribute("Animation")]
    public float resizeDuration = 1f;

    [HeaderAttribute("Movement")]
    public Ease flyInEase = Ease.InOutQuad;
    public Ease movementEase = Ease.InOutQuad;
    public float movingDuration = 2f;
    public float flyInDuration = 2f;
    public float movingDistance = 3f;

    [HeaderAttribute("Camera")]
    public float zoomOutTime = 1.5f;
    public float zoomOutFactor = 1f;
    public Ease zoomOutEase = Ease.OutQuad;

    public float cameraMoveTime = 1.5f;
    public Ease cameraMoveEase = Ease.OutQuad;

    public List<Color> colors = new List<Color>();
    public Material brickMaterial;
    public GameObject parentOfBricks;
    public GameObject brickPrefab;
    public GameObject finishLineGameObject;
    public int stepsBetweenColors = 5;
    public float brickHeight = 1;
    public float startBrickWidth = 1.4f;
    public float snappingTolerance = 0.2f;
    public int stepsToWin = 15;

    public bool showDieAnimation = true;

    [FriendlyName ("On Loose")]
    public event uScriptEventHandler OnLoose;
    [FriendlyName ("On Win")]
    public event uScriptEventHandler OnWin;

    /// <summary>
    /// Ordered bottom to top, with the ground bricks first, so list position equals stack height.
    /// </summary>
    private List<Brick> bricks = new List<Brick>();
    /// <summary>
    /// Flipped after every fly-in so that consecutive bricks enter from opposite sides.
    /// </summary>
    private bool lastStartDirectionLeft = true;

    private Tweener actualRunningTween;
    private Brick lastBrick;
    /// <summary>
    /// Counts only player bricks, including the one Awake creates; StopMoving compares it with
    /// stepsToWin.
    /// </summary>
    private int playerBrickCounter = 0;
    /// <summary>
    /// Written by StopMoving after each landing and read by CameraZoomOut.
    /// </summary>
    private float towerHeight = 0f;
    private float maxLevelWidth = 0;

    void Start() {

    }

    void Awake() {
        // Random.Range with integer bounds excludes the maximum, so this is a 50/50 choice of the
        // first side.
        lastStartDirectionLeft = 0 == Random.Range(0, 2);
        float cameraHeightToBrickHeight = Camera.main.orthographicSize / brickHeight;
        // Fractional part of the camera-to-brick ratio, in brick units, plus half a brick. With
        // orthographicSize 5.5 and brickHeight 1, the ratio is 5.5 and the offset is 0.5 + 0.5 =
        // 1.
        float cameraOffset = brickHeight * (cameraHeightToBrickHeight - (int)cameraHeightToBrickHeight) + brickHeight/2;
        // With stepsToWin 15, brickHeight 1 and zoomOutFactor 1, the width is 16; ground bricks
        // and the finish line share it.
        maxLevelWidth = (stepsToWin + 1) * brickHeight * zoomOutFactor;
        Vector2 finishLineSize = finishLineGameObject.GetComponent<BoxCollider2D>().size;
        // Scales the collider width to maxLevelWidth; a collider 2 wide gets an x scale of 8.
        finishLineGameObject.transform.localScale = new Vector3( (maxLevelWidth) / finishLineSize.x, finishLineGameObject.transform.localScale.y, finishLineGameObject.transform.localScale.z);
        // With the values above, the finish line sits at y = 15 - 1 = 14.
        finishLineGameObject.transform.localPosition = new Vector3( 0, stepsToWin * brickHeight - cameraOffset, finishLineGameObject.transform.position.z);
        // Whole bricks that fit in the camera half-height (5 for 5.5) become ground; the player
        // brick made next sets playerBrickCounter to 1.
        for (int i = 0; i < (int)cameraHeightToBrickHeight; i++) {
            CreateNextBrick(true);
        }
        CreateNextBrick();        
    }

    void OnEnable() {

    }

    GameObject CreateNextBrick(bool ground = false) {
        GameObject brickGameObject = (GameObject)Instantiate(brickPrefab);
        brickGameObject.transform.SetParent(parentOfBricks.transform);

        if (ground) {
            // Divides by the fresh instance's own x scale, so the result depends on the prefab's
            // scale.
            brickGameObject.transform.localScale = new Vector3(maxLevelWidth / brickGameObject.transform.localScale.x, brickHeight, 1);
        } else {
            playerBrickCounter++;
            // A player brick inherits the width of a player brick below it; the first one above
            // the ground starts at startBrickWidth.
            if (ActualBrick != null && ActualBrick.groundBrick == false) {
                brickGameObject.transform.localScale = new Vector3(ActualBrick.transform.localScale.x, brickHeight, 1);
            } else {
                brickGameObject.transform.localScale = new Vector3(startBrickWidth, brickHeight, 1);
            }
        }
        // Each brick sits one brickHeight above the top one; the very first is centred half a
        // brick above the camera's lower edge (-5.5 + 0.5 = -5).
        if (bricks.Count != 0) {
            brickGameObject.transform.localPosition = new Vector3(0, ActualBrick.transform.localPosition.y + brickHeight, 0);
        } else {
            brickGameObject.transform.localPosition = new Vector3(0, -Camera.main.orthographicSize + brickHeight / 2, 0);
        }


        Brick brick = brickGameObject.GetComponent<Brick>();
        brick.groundBrick = ground;

        SVGRenderer svgRenderer = brickGameObject.GetComponent<SVGRenderer>();
        svgRenderer.opaqueMaterial = brickMaterial;
        // bricks.Count is read before the Add, so it is this brick's own index, ground bricks
        // included.
        svgRenderer.color = getColorByBrickNumber(bricks.Count);

        bricks.Add(brick);

        return brickGameObject;
    }

    public void FlyInNextPlayerBrick() {

        GameObject nextBrickGameObject = CreateNextBrick();

        // Pans the camera up over one second to the new brick's world height.
        Camera.main.transform.DOMoveY(ActualBrick.transform.position.y, 1);

        float startPosX;
        // orthographicSize is used as the horizontal edge. With size 5 and width 1.4, a brick
        // starts at 5.7 and heads to -movingDistance/2.
        if (lastStartDirectionLeft) {
            startPosX = Camera.main.orthographicSize + nextBrickGameObject.transform.localScale.x / 2;

        } else {

            startPosX = -Camera.main.orthographicSize - nextBrickGameObject.transform.localScale.x / 2;

        }
        Vector3 tmpPos = nextBrickGameObject.transform.localPosition;
        nextBrickGameObject.transform.localPosition = new Vector3(startPosX, tmpPos.y, tmpPos.z);

        if (lastStartDirectionLeft) {
            // Each tween is stored so that StopMoving and LevelEnd can kill whichever leg is
            // running; Move takes over when it completes.
            actualRunningTween = nextBrickGameObject.transform.DOLocalMoveX(-movingDistance / 2, flyInDuration).SetEase(flyInEase).OnComplete( Move);
        } else {
           actualRunningTween = nextBrickGameObject.transform.DOLocalMoveX(movingDistance / 2, flyInDuration).SetEase( flyInEase).OnComplete( Move);
        }
        lastStartDirectionLeft = !lastStartDirectionLeft;
    }

    void Move()
    {
        // At or past the right end it swings left, otherwise right. This gives endless legs
        // between ±movingDistance/2, each chaining the next through OnComplete.
        if (ActualBrick.transform.localPosition.x >= movingDistance / 2)
        {
            actualRunningTween = ActualBrick.transform.DOLocalMoveX(-movingDistance / 2, movingDuration).SetEase(movementEase).OnComplete(Move);

        }
        else
        {
            actualRunningTween = ActualBrick.transform.DOLocalMoveX(movingDistance / 2, movingDuration).SetEase(movementEase).OnComplete(Move);
        }
    }

    public void StopMoving() {

        float lastBrickSize = LastBrick.transform.localScale.x / 2;
        // Hit test on centres: the moving centre must lie within one full width of LastBrick's
        // centre. A lower brick at 0 with width 1.4 accepts centres from -1.4 to 1.4.
        if (ActualBrick.transform.localPosition.x <= LastBrick.transform.localPosition.x + LastBrick.transform.localScale.x &&
    ActualBrick.transform.localPosition.x >= LastBrick.transform.localPosition.x - LastBrick.transform.localScale.x) {

            Vector3 actualPos = ActualBrick.transform.localPosition;
            // Stops the swing so the brick stays where the player stopped it.
            actualRunningTween.Kill();

            float actualBrickSize = ActualBrick.transform.localScale.x / 2;
            float difX = ActualBrick.transform.localPosition.x - LastBrick.transform.localPosition.x;
            float difXInside = LastBrick.transform.localPosition.x - ActualBrick.transform.localPosition.x;
            // An offset within snappingTolerance, or zero, snaps the brick onto LastBrick's x
            // instead of cutting it.
            if (difX != 0 && Mathf.Abs(difX) > snappingTolerance) {

                GameObject brokeUpBrick = (GameObject)Instantiate(brickPrefab);
                brokeUpBrick.transform.SetParent(parentOfBricks.transform);
                float half = difX / 2;
                // Example: LastBrick at 0 with width 1.4 and the brick at 0.6. Then difX is 0.6
                // and the centre moves to 0.3; width 1.4 - 0.6 = 0.8 covers -0.1..0.7, inside the
                // lower brick.
                ActualBrick.transform.localPosition -= new Vector3(half, 0, 0);

                if (difX < 0) {
                    // The new width starts from LastBrick's width, which equals the falling
                    // brick's inherited width. A negative difX mirrors the cut to the left side.
                    ActualBrick.transform.localScale = new Vector3(LastBrick.transform.localScale.x + difX, ActualBrick.transform.localScale.y, ActualBrick.transform.localScale.z);
                    brokeUpBrick.transform.localPosition = new Vector3(ActualBrick.transform.localPosition.x - ActualBrick.transform.localScale.x / 2 + half, ActualBrick.transform.localPosition.y, ActualBrick.transform.localPosition.z);
                } else {
                    ActualBrick.transform.localScale = new Vector3(LastBrick.transform.localScale.x - difX, ActualBrick.transform.localScale.y, ActualBrick.transform.localScale.z);
                    // Overhang centre is 0.3 + 0.4 + 0.3 = 1.0 with width 0.6, so it covers
                    // 0.7..1.3, exactly the part that stuck out.
                    brokeUpBrick.transform.localPosition = new Vector3(ActualBrick.transform.localPosition.x + ActualBrick.transform.localScale.x / 2 + half, ActualBrick.transform.localPosition.y, ActualBrick.transform.localPosition.z);
                }
                brokeUpBrick.transform.localScale = new Vector3(Mathf.Abs(difX), ActualBrick.transform.localScale.y, ActualBrick.transform.localScale.z);
                SVGRenderer svgRenderer = brokeUpBrick.GetComponent<SVGRenderer>();
                svgRenderer.opaqueMaterial = brickMaterial;
                svgRenderer.color = ActualBrick.GetComponent<SVGRenderer>().color;
                Rigidbody2D rb = brokeUpBrick.gameObject.AddComponent<Rigidbody2D>();
                // The rigidbody makes the cut piece fall. Only with showDieAnimation does it
                // shrink to zero and get destroyed; otherwise it stays in the scene.
                rb.gravityScale = 9.81f;
                if (showDieAnimation) {
                    brokeUpBrick.transform.DOScale(0f, resizeDuration).OnComplete(() => Destroy(brokeUpBrick));
                }

            } else {
                ActualBrick.transform.localPosition = new Vector3(LastBrick.transform.localPosition.x, ActualBrick.transform.localPosition.y, ActualBrick.transform.localPosition.z);
            }

            // Zoom target: the placed brick's world height plus two brick heights.
            towerHeight = ActualBrick.transform.position.y + brickHeight * 2;
            // The counter includes the brick just placed, so with stepsToWin 15 the sixteenth
            // player brick to land wins instead of spawning another.
            if (playerBrickCounter < stepsToWin + 1) {
                FlyInNextPlayerBrick();
            } else {
                BrickEventArgs args = new BrickEventArgs(this.gameObject.name, this.gameObject);
                CameraZoomOut();
                OnWin(this, args);
            }
        } else {
            // A missed brick falls under physics, and LevelEnd halts its tween.
            Rigidbody2D rb = ActualBrick.gameObject.AddComponent<Rigidbody2D>();
            rb.gravityScale = 9.81f;
            LevelEnd();
            BrickEventArgs args = new BrickEventArgs(this.gameObject.name, this.gameObject);
            CameraZoomOut();
            OnLoose(this, args);
        }
    }

    void CameraZoomOut() {
        
        // The height is scaled by the active level's y scale. The camera only ever widens, never
        // zooms back in, and centres on half the tower height.
        float desiredCameraHeight = towerHeight * zoomOutFactor / Level.Active.transform.localScale.y;
        if (desiredCameraHeight > Camera.main.orthographicSize) {

            Camera.main.DOOrthoSize(desiredCameraHeight, zoomOutTime).SetEase(zoomOutEase);
        }
        Camera.main.transform.DOMoveY(towerHeight/2, cameraMoveTime).SetEase(cameraMoveEase);
    }

    public void LevelEnd()
    {
        Vector3 pos = ActualBrick.transform.localPosition;
        actualRunningTween.Kill();

        // Writes back the position read before Kill, keeping the brick where it was when stopped.
        ActualBrick.transform.localPosition = pos;
    }

    void setNextBrickPosition(GameObject gameObject, int index) {

    }

    Color getColorByBrickNumber(int index) {
        Color color;
        // Index 0, and an empty colors list, both read colors[0]. Higher indices blend along the
        // list in steps of stepsBetweenColors and wrap once past colors.Count *
        // stepsBetweenColors.
        if (index > 0) {
            int moduloIndex;
            int totalColorSteps = colors.Count * stepsBetweenColors;
            if (index <= totalColorSteps) {
                moduloIndex = index;
            } else {
                moduloIndex = index % (colors.Count * stepsBetweenColors);
            }
            float bricksPerColorMixStep = 0;
            if (moduloIndex > 0) {
                bricksPerColorMixStep = (float)moduloIndex / (float)stepsBetweenColors;
            }
            // The whole part picks the first colour and the fraction is the blend amount. With 3
            // colours, 5 steps and index 7, the value is 1.4, a 40% blend from colors[1] toward
            // colors[2].
            int firstColorIndex = (int)bricksPerColorMixStep % colors.Count;
            int secondColorIndex = 0;
            // After the last colour, the blend target wraps to colors[0]. Index 15 gives 3.0, so
            // the first index is 3 % 3 = 0 and the result is plain colors[0].
            if (((int)bricksPerColorMixStep + 1) < colors.Count) {
                secondColorIndex = (int)bricksPerColorMixStep + 1;
            }
            color = Color.Lerp(colors[firstColorIndex], colors[secondColorIndex], (bricksPerColorMixStep - (int)bricksPerColorMixStep));
        } else {
            color = colors[0];
        }
        // Alpha is forced to 1 so bricks are always fully opaque, whatever the list's alpha
        // values.
        color.a = 1;
        return color;
    }

    // Update is called once per frame
    void Update() {
    }
}
