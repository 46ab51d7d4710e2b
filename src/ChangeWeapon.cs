/*
 * At start, picks the gun saved under the "GunSelect" preference and activates the matching one of
 * three gun objects. It then forwards zoom, reload, shoot and breath-hold requests to that gun's
 * component, and does nothing when none is set.
 */
using UnityEngine;

public class ChangeWeapon : MonoBehaviour {

	[HideInInspector()]
	public Gun CurrentGun;	
	public GameObject Gun1;
    public GameObject Gun2;
    public GameObject Gun3;
	public Gun[] Guns;

	// Use this for initialization
	void Start () {

		// Indexes Guns by the saved choice, so values 0 to 2 must be valid indices into Guns; a
		// missing key reads as 0.
		CurrentGun = Guns[PlayerPrefs.GetInt("GunSelect")].gameObject.GetComponent<Gun>();

        if(PlayerPrefs.GetInt("GunSelect")==0)
        {
            Gun1.SetActive(true);
            Gun2.SetActive(false);
            Gun3.SetActive(false);
            
        }
        else if(PlayerPrefs.GetInt("GunSelect")==1)
        {
            Gun2.SetActive(true);
            Gun1.SetActive(false);
            Gun3.SetActive(false);
           
        }
        else if(PlayerPrefs.GetInt("GunSelect")==2)
        {
            Gun3.SetActive(true);
            Gun2.SetActive(false);
            Gun1.SetActive(false);
        }
		
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}

	public void Zoom () {
		
		if (CurrentGun)
        {
			CurrentGun.Zoom();
		}
	}

	public void Reload() {
		
		if (CurrentGun)
			CurrentGun.Reload();
	}
	
	public void ZoomAdjust(int delta) {
		
		if (CurrentGun)
			CurrentGun.ZoomDelta(delta);
	}
	
	
	public void Shoot() {
		if (CurrentGun)
			CurrentGun.Shoot ();
	}
	
	public void HoldBreath(int noiseMult)
    {
		if (CurrentGun)
			CurrentGun.FPSmotor.Holdbreath(noiseMult);
	}
}
