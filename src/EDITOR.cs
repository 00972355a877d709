/*
 * Maps a scrub value to a timeline runtime and switches twenty-one shot objects so the shot whose
 * cut window holds that runtime is active, in edit mode too. Unless editorControl is set, Update
 * first recomputes runtime from the driver, then tests each shot against its neighbouring cuts.
 * Cuts must rise in order for every shot to get a window. Both ends of a window count, so at a
 * runtime equal to a cut, both neighbouring shots are active for that frame.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class EDITOR : MonoBehaviour {
	
	[Header("RUNTIME")]
	[Range(0, 3600)]
	public float runtime = 20;
	/// <summary>
	/// When true, runtime is left to the inspector instead of the driver.
	/// </summary>
	public bool editorControl;
	/// <summary>
	/// Multiplier from driver value to runtime.
	/// </summary>
	public int speed = 2800;
	public Driver driver;
	
	

	
	/// <summary>
	/// shotN is shown between CutN and Cut(N+1), shot0 up to Cut1 and shot20 from Cut20 on.
	/// </summary>
	[Header("EDITS")]
	public GameObject shot0;
	[Range(0, 4000)]
	public float Cut1;
	public GameObject shot1;
	[Range(0, 4000)]
	public float Cut2;
	public GameObject shot2;
	[Range(0, 4000)]
	public float Cut3;
	public GameObject shot3;
	[Range(0, 4000)]
	public float Cut4;
	public GameObject shot4;
	[Range(0, 4000)]
	public float Cut5;
	public GameObject shot5;
	[Range(0, 4000)]
	public float Cut6;
	public GameObject shot6;
	[Range(0, 4000)]
	public float Cut7;
	public GameObject shot7;
	[Range(0, 4000)]
	public float Cut8;
	public GameObject shot8;
	[Range(0, 4000)]
	public float Cut9;
	public GameObject shot9;
	[Range(0, 4000)]
	public float Cut10;
	public GameObject shot10;
	[Range(0, 4000)]
	public float Cut11;
	public GameObject shot11;
	[Range(0, 4000)]
	public float Cut12;
	public GameObject shot12;
	[Range(0, 4000)]
	public float Cut13;
	public GameObject shot13;
	[Range(0, 4000)]
	public float Cut14;
	public GameObject shot14;
	[Range(0, 4000)]
	public float Cut15;
	public GameObject shot15;
	[Range(0, 4000)]
	public float Cut16;
	public GameObject shot16;
	[Range(0, 4000)]
	public float Cut17;
	public GameObject shot17;
	[Range(0, 4000)]
	public float Cut18;
	public GameObject shot18;
	[Range(0, 4000)]
	public float Cut19;
	public GameObject shot19;
	[Range(0, 4000)]
	public float Cut20;
	public GameObject shot20;
	
	/// <summary>
	/// Example: driverValue 0.01 with speed 2800 gives runtime 33; a driver value of 0 gives 5.
	/// </summary>
	public virtual void ScrollControl() {
		//map the driver value onto the runtime
		runtime = driver.driverValue * speed + 5;
	}
	/// <summary>
	/// Runtime is updated before the shot tests, so every test uses this frame's value.
	/// </summary>
	public virtual void Update () {
		///if the editor controlled is off
		if(editorControl == false)
			ScrollControl();//scroll control for the toggle on that does not constantly update
	
			
		// With Cut1 at 0, shot0 is active only at runtime 0 or below.
		if(runtime <= Cut1)
			shot0.SetActive(true);
		else		
			shot0.SetActive(false);
		// Example: Cut1 10 and Cut2 20; runtime 10 shows shot0 and shot1 together, runtime 15
		// shows only shot1.
		if((runtime >= Cut1)&&(runtime <= Cut2))
			shot1.SetActive(true);
		else
			shot1.SetActive(false);
		// If Cut3 is below Cut2, this window is empty and shot2 never shows.
		if((runtime >= Cut2)&&(runtime <= Cut3))
			shot2.SetActive(true);
		else
			shot2.SetActive(false);
		if((runtime >= Cut3)&&(runtime <= Cut4))
			shot3.SetActive(true);
		else
			shot3.SetActive(false);
		if((runtime >= Cut4)&&(runtime <= Cut5))
			shot4.SetActive(true);
		else
			shot4.SetActive(false);
		if((runtime >= Cut5)&&(runtime <= Cut6))
			shot5.SetActive(true);
		else
			shot5.SetActive(false);
		if((runtime >= Cut6)&&(runtime <= Cut7))
			shot6.SetActive(true);
		else
			shot6.SetActive(false);
		if((runtime >= Cut7)&&(runtime <= Cut8))
			shot7.SetActive(true);
		else
			shot7.SetActive(false);
		if((runtime >= Cut8)&&(runtime <= Cut9))
			shot8.SetActive(true);
		else
			shot8.SetActive(false);
		if((runtime >= Cut9)&&(runtime <= Cut10))
			shot9.SetActive(true);
		else
			shot9.SetActive(false);
		if((runtime >= Cut10)&&(runtime <= Cut11))
			shot10.SetActive(true);
		else
			shot10.SetActive(false);
		if((runtime >= Cut11)&&(runtime <= Cut12))
			shot11.SetActive(true);
		else
			shot11.SetActive(false);
		if((runtime >= Cut12)&&(runtime <= Cut13))
			shot12.SetActive(true);
		else
			shot12.SetActive(false);
		if((runtime >= Cut13)&&(runtime <= Cut14))
			shot13.SetActive(true);
		else
			shot13.SetActive(false);
		if((runtime >= Cut14)&&(runtime <= Cut15))
			shot14.SetActive(true);
		else
			shot14.SetActive(false);
		if((runtime >= Cut15)&&(runtime <= Cut16))
			shot15.SetActive(true);
		else
			shot15.SetActive(false);
		if((runtime >= Cut16)&&(runtime <= Cut17))
			shot16.SetActive(true);
		else
			shot16.SetActive(false);
		if((runtime >= Cut17)&&(runtime <= Cut18))
			shot17.SetActive(true);
		else
			shot17.SetActive(false);
		if((runtime >= Cut18)&&(runtime <= Cut19))
			shot18.SetActive(true);
		else
			shot18.SetActive(false);
		if((runtime >= Cut19)&&(runtime <= Cut20))
			shot19.SetActive(true);
		else
			shot19.SetActive(false);
		// Having no upper cut, shot20 stays active for the rest of the timeline.
		if(runtime >= Cut20)
			shot20.SetActive(true);
		else
			shot20.SetActive(false);

	}
}
