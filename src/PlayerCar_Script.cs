/*
 * Drives a front-wheel-drive car from input axes through four wheel colliders, with an automatic
 * gearbox. Each frame Update derives engine RPM from the front wheels and the current gear ratio,
 * and ShiftGears then picks a new gear. Update sets the engine sound pitch from RPM, then applies
 * torque, handbrake and steering.
 */
using UnityEngine;

[System.Serializable]
public class PlayerCar_Script : MonoBehaviour
{
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public WheelCollider RearLeftWheel;
    public WheelCollider RearRightWheel;
    public float[] GearRatio;
    public int CurrentGear;
    public float EngineTorque = 600.0f;
    public float BrakeTorgue = 400;
    public float MaxEngineRPM = 3000.0f;
    public float MinEngineRPM = 1000.0f;
    private float EngineRPM;
    public void Start()
    {
        //offsets the cars weight distribution keeping the centre of mass slightly towards the rear wheels
        GetComponent<Rigidbody>().centerOfMass += new Vector3(0, -1.5f, 0);//only change y distance from car
    }

    // Update is called once per frame
    public void Update()
    {//##########################Reset Option #########################################
        if (Input.GetKeyDown(KeyCode.R))
        {
            Application.LoadLevel(Application.loadedLevel);
        }
        // Drag grows with speed: at 25 units per second it is 0.1.
        GetComponent<Rigidbody>().drag = GetComponent<Rigidbody>().velocity.magnitude / 250;
        // Example: front wheels at 500 and 700 rpm in a gear with ratio 4 give (1200/2)*4 = 2400
        // engine RPM. GearRatio must hold at least CurrentGear+1 entries.
        EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2 * GearRatio[CurrentGear];//gear shift
        ShiftGears();
        
        // Pitch starts at 0.35 at standstill and is clamped to 1 below; Abs keeps reverse rpm from
        // lowering it.
        GetComponent<AudioSource>().pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 0.35f;//greater the number sounds like fast revs
        if (GetComponent<AudioSource>().pitch > 1)
        {
            GetComponent<AudioSource>().pitch = 1;
        }

        FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * Input.GetAxis("Vertical");
        FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * Input.GetAxis("Vertical");
        RearRightWheel.brakeTorque = 20 * Input.GetAxis("Handbrake");
        RearLeftWheel.brakeTorque = 20 * Input.GetAxis("Handbrake");
        FrontLeftWheel.steerAngle = 35 * Input.GetAxis("Horizontal");
        FrontRightWheel.steerAngle = 35 * Input.GetAxis("Horizontal");
    }

    public virtual void ShiftGears()
    {
        int AppropriateGear;
        // Upshift uses only the front-left wheel and takes the lowest gear that keeps RPM under
        // the maximum. With ratios {4,2,1}, max 3000 and 1000 rpm, ratio 4 gives 4000 and ratio 2
        // gives 2000, so gear 1 is chosen.
        if (EngineRPM >= MaxEngineRPM)
        {
            AppropriateGear = CurrentGear;
            for (int i = 0; i < GearRatio.Length; i++)
            {
                if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM)
                {
                    AppropriateGear = i;
                    break;
                }
            }
            CurrentGear = AppropriateGear;
        }
        // Downshift scans from the highest index down for the first gear that keeps RPM above the
        // minimum; if none does, the gear stays as it was.
        if (EngineRPM <= MinEngineRPM)
        {
            AppropriateGear = CurrentGear;
            for (int i = GearRatio.Length - 1; i >= 0; i--)
            {
                if (FrontLeftWheel.rpm * GearRatio[i] > MinEngineRPM)
                {
                    AppropriateGear = i;
                    break;
                }
            }
            CurrentGear = AppropriateGear;
        }
    }
}
