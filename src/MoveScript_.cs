/*
 * Player controller that works like MoveScript, with differences. It has its own static flags,
 * which start with jumping and walking sound on and controls uninverted, and a public JumpValues
 * with no boost option. It casts no downward ray in Update, so grounding changes only in the
 * collision callbacks. The level scripts and pickup in these files set MoveScript's flags, not
 * these.
 */
using UnityEngine;

public class MoveScript_ : MonoBehaviour
{
	private const float m_MaxAbsHMovement = 1f;

	private bool m_CanDoubleJump;

	private bool m_IsJumpActive;

	private Vector3 m_JumpVelocity;

	private float m_XSpeed;

	private bool m_FreezeControls;

	private float reposition;

	private float prevstep;

	private float velY;

	private bool highFall;

	/// <summary>
	/// Belong to this class only: jumping and walking sound start enabled, and double jump and
	/// inversion start off.
	/// </summary>
	public static bool IsJumpActive = true;

	public static bool IsWalkEnabled = true;

	public static bool IsDoubleJumpActive;

	public static bool AreControlsInverted;

	/// <summary>
	/// x is the sideways impulse per unit of input sign. y is the upward speed left after Jump, for
	/// a mass of 1.
	/// </summary>
	public Vector3 JumpValues = new Vector3(2f, 16f, 0f);

	public float SpeedX = 5f;

	private bool m_TouchingPlatform = true;

	private audioScript playSound = new audioScript();

	private void Start()
	{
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
			// A full trigger press adds 4, so the default speed becomes 9.
			m_XSpeed += Input.GetAxis("OneTriggers") * 4f;
		}
		// Horizontal input times the fixed step times the speed. For example, 1 * 0.02 * 5 gives a
		// step of 0.1.
		float num = Input.GetAxis("Horizontal") * Time.deltaTime * m_XSpeed;
		if (AreControlsInverted)
		{
			num *= -1f;
		}
		base.transform.position += new Vector3(num, 0f, 0f);
		prevstep = num;
		float num2 = Mathf.Abs(num);
		if (num2 == 0f || !m_TouchingPlatform || !IsWalkEnabled)
		{
			audio.volume = 0f;
			return;
		}
		// With t = step * 10 clamped by Lerp, a step of 0.05 gives volume 0.5 and pitch 0.8, and
		// 0.1 or more gives full values.
		audio.volume = Mathf.Lerp(0f, 1f, num2 / 1f * 10f);
		audio.pitch = Mathf.Lerp(0.6f, 1f, num2 / 1f * 10f);
	}

	private void Update()
	{
		if (m_FreezeControls)
		{
			return;
		}
		float axis = Input.GetAxis("Horizontal");
		int sign = Sign(axis);
		// A ground jump depends on m_TouchingPlatform from the collision callbacks. It starts
		// true, so the first jump works before any landing.
		if (Input.GetButtonDown("OneAButton") || Input.GetKeyDown(KeyCode.Space))
		{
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
		// Recorded every frame for the hard-landing test in OnCollisionEnter.
		velY = base.transform.rigidbody.velocity.y;
		if (highFall)
		{
			playSound.PlayAudio("Sounds/hurt", base.transform.position);
			highFall = false;
		}
	}

	private int Sign(float value)
	{
		// Maps zero input to 0, so a jump without input goes straight up.
		return (value == 0f) ? 0 : ((int)Mathf.Sign(value));
	}

	private void Jump(int sign)
	{
		// Cancels the current vertical speed, so the jump height does not depend on how fast the
		// player was falling.
		m_JumpVelocity = new Vector3(JumpValues.x * (float)sign, JumpValues.y - base.rigidbody.velocity.y, 0f);
		base.rigidbody.AddForce(m_JumpVelocity, ForceMode.Impulse);
	}

	private void OnCollisionEnter(Collision collision)
	{
		if (collision.collider.name.Contains("Platform"))
		{
			RaycastHit hitInfo;
			// Only contact with something within 0.5 units below restores the jumps, so touching a
			// platform's side does not.
			if (Physics.Raycast(base.transform.position, Vector3.down, out hitInfo) && hitInfo.distance < 0.5f)
			{
				m_CanDoubleJump = true;
				m_TouchingPlatform = true;
			}
			Physics.Raycast(base.transform.position, Vector3.left, out hitInfo);
			if (hitInfo.distance < 0.5f)
			{
				base.transform.position += new Vector3(reposition, 0f, 0f);
			}
			Physics.Raycast(base.transform.position, Vector3.right, out hitInfo);
			if (hitInfo.distance < 0.5f)
			{
				base.transform.position += new Vector3(reposition, 0f, 0f);
			}
		}
		// Applies to every collision. The hurt sound plays on the next Update.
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
			// Kept grounded if something is still within 0.5 units below after leaving a platform.
			if (!Physics.Raycast(base.transform.position, Vector3.down, out hitInfo) || hitInfo.distance > 0.5f)
			{
				m_TouchingPlatform = false;
			}
		}
	}
}
