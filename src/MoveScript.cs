/*
 * Drives the player. FixedUpdate moves it sideways from the horizontal axis and sets the volume
 * and pitch of the looping running sound. Update raycasts down to refresh grounding, handles the
 * jump and double jump, and plays a hurt sound after a hard landing. The collision callbacks keep
 * m_TouchingPlatform and m_CanDoubleJump in step with platforms and flag landings at a downward
 * speed of 20 or more. Static flags set by level triggers and pickups unlock the walking sound,
 * jumping, double jumping and the boost jump. FreezeControls lets the narrator pause all input.
 */
using UnityEngine;

public class MoveScript : MonoBehaviour
{
	/// <summary>
	/// Starts true, so movement is mirrored until a level script sets it false. Being static, the
	/// value carries across scene loads.
	/// </summary>
	public static bool AreControlsInverted = true;

	private const float m_MaxAbsHMovement = 1f;

	public Vector3 JumpValues;

	private bool m_CanDoubleJump;

	private bool m_IsJumpActive;

	private Vector3 m_JumpVelocity;

	private float m_XSpeed;

	private bool m_FreezeControls;

	private float reposition;

	private float prevstep;

	private float velY;

	private bool highFall;

	public static bool IsDoubleJumpActive;

	public static bool IsJumpActive;

	public static bool IsWalkEnabled;

	public static bool IsBoostEnabled;

	public float SpeedX = 5f;

	private bool m_TouchingPlatform = true;

	private audioScript playSound = new audioScript();

	private Vector3 m_NormalJumpValues = new Vector3(2f, 16f, 0f);

	private Vector3 m_BoostJumpValues = new Vector3(4f, 12f, 0f);

	private void Start()
	{
		// Chosen once at start, so a change to IsBoostEnabled only applies to a player that starts
		// afterwards.
		JumpValues = (IsBoostEnabled ? m_BoostJumpValues : m_NormalJumpValues);
		m_FreezeControls = false;
		m_CanDoubleJump = true;
		m_XSpeed = SpeedX;
		AudioClip clip = (AudioClip)Resources.Load("Sounds/running");
		audio.clip = clip;
		audio.loop = true;
		audio.Play();
	}

	public void FreezeControls(bool value)
	{
		m_FreezeControls = value;
		// Volume drops to zero on both freeze and unfreeze. FixedUpdate raises it again on the
		// next step with movement once controls are free.
		audio.volume = 0f;
	}

	private void FixedUpdate()
	{
		if (m_FreezeControls)
		{
			return;
		}
		m_XSpeed = SpeedX;
		if (Input.GetAxis("OneTriggers") > 0.001)
		{
			// The trigger axis adds up to 4 to the speed: with the default SpeedX, a full press
			// gives 5 + 4 = 9 units per second.
			m_XSpeed += Input.GetAxis("OneTriggers") * 4f;
		}
		// In FixedUpdate, deltaTime is the fixed step. For example, full right input at speed 5
		// with a 0.02 step moves 0.1 units.
		float step = Input.GetAxis("Horizontal") * Time.deltaTime * m_XSpeed;
		if (AreControlsInverted)
		{
			step *= -1f;
		}
		transform.position += new Vector3(step, 0f, 0f);
		prevstep = step;
		float stepSize = Mathf.Abs(step);
		if (stepSize == 0f || !m_TouchingPlatform || !IsWalkEnabled)
		{
			audio.volume = 0f;
			return;
		}
		// Lerp clamps t to 0..1, so t = step * 10 reaches its limit at a step of 0.1. A step of
		// 0.1 gives full volume and pitch 1, and a step of 0.05 gives volume 0.5 and pitch 0.8.
		audio.volume = Mathf.Lerp(0f, 1f, stepSize / m_MaxAbsHMovement * 10f);
		audio.pitch = Mathf.Lerp(0.6f, 1f, stepSize / m_MaxAbsHMovement * 10f);
	}

	private void Update()
	{
		if (m_FreezeControls)
		{
			return;
		}
		float axis = Input.GetAxis("Horizontal");
		int sign = Sign(axis);
		RaycastHit hitInfo;
		// Anything within 0.5 units below counts as ground and also restores the double jump. This
		// check runs every frame, not only on collision.
		if (Physics.Raycast(transform.position, Vector3.down, out hitInfo) && hitInfo.distance < 0.5f)
		{
			m_CanDoubleJump = true;
			m_TouchingPlatform = true;
		}
		if (Input.GetButtonDown("OneAButton") || Input.GetKeyDown(KeyCode.Space))
		{
			print(m_TouchingPlatform);
			// The ground jump has priority. The double jump is only tried when the player is
			// airborne or the ground jump is locked.
			if (m_TouchingPlatform && IsJumpActive)
			{
				Jump(sign);
				m_TouchingPlatform = false;
			}
			else if (IsDoubleJumpActive && m_CanDoubleJump)
			{
				Jump(sign);
				m_CanDoubleJump = false;
			}
		}
		// Kept so that OnCollisionEnter sees the vertical speed recorded in the latest Update
		// before the impact.
		velY = transform.rigidbody.velocity.y;
		if (highFall)
		{
			playSound.PlayAudio("Sounds/hurt", transform.position);
			highFall = false;
		}
	}

	private int Sign(float value)
	{
		// Returns -1, 0 or 1. Mathf.Sign alone gives 1 for zero, which would push a jump sideways
		// without input.
		return (value == 0f) ? 0 : ((int)Mathf.Sign(value));
	}

	private void Jump(int sign)
	{
		// Subtracting the current vertical speed cancels it. For a mass of 1, a player falling at
		// -3 gets an impulse of 16 - (-3) = 19 and leaves at 16.
		m_JumpVelocity = new Vector3(JumpValues.x * sign, JumpValues.y - rigidbody.velocity.y, 0f);
		rigidbody.AddForce(m_JumpVelocity, ForceMode.Impulse);
	}

	private void OnCollisionEnter(Collision collision)
	{
		if (collision.collider.name.Contains("Platform"))
		{
			RaycastHit hitInfo;
			if (Physics.Raycast(transform.position, Vector3.down, out hitInfo) && hitInfo.distance < 0.5f)
			{
				m_CanDoubleJump = true;
				m_TouchingPlatform = true;
			}
			Physics.Raycast(transform.position, Vector3.left, out hitInfo);
			if (hitInfo.distance < 0.5f)
			{
				transform.position += new Vector3(reposition, 0f, 0f);
			}
			Physics.Raycast(transform.position, Vector3.right, out hitInfo);
			if (hitInfo.distance < 0.5f)
			{
				transform.position += new Vector3(reposition, 0f, 0f);
			}
		}
		// Any collision, platform or not, counts as a hard landing if the last recorded vertical
		// speed was -20 or below. Update then plays the sound.
		if (velY <= -20f)
		{
			highFall = true;
		}
	}

	private void OnCollisionExit(Collision collision)
	{
		if (collision.collider.name.Contains("Platform"))
		{
			RaycastHit hitInfo;
			// Grounding is only cleared when nothing lies within 0.5 below, so leaving a wall
			// while standing keeps the jump available.
			if (!Physics.Raycast(transform.position, Vector3.down, out hitInfo) || hitInfo.distance > 0.5f)
			{
				m_TouchingPlatform = false;
			}
		}
	}
}
