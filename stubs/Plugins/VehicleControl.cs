// Stand-in of the car physics asset: it keeps the driver's inputs and each frame drives its
// Rigidbody along the car's heading. The speed is read back from the velocity.
using UnityEngine;

public class VehicleControl : MonoBehaviour
{
    private float _steer, _forward, _back;
    private bool _handBrake, _shift;

    public void CarSteer(float value) { _steer = value; }
    public void CarAccelForward(float value) { _forward = value; }
    public void CarAccelBack(float value) { _back = value; }
    public void CarHandBrake(bool brake) { _handBrake = brake; }
    public void CarShift(bool shift) { _shift = shift; }

    void Update()
    {
        var body = GetComponent<Rigidbody>();
        var speed = Vector3.Dot(body.velocity, transform.forward);
        var topSpeed = _shift ? 40f : 25f;
        var change = (_forward - _back) * 10f * Time.deltaTime;
        if (change == 0f)
        {
            // Rolling without a pedal slows the car down.
            change = -Mathf.Clamp(speed, -2f * Time.deltaTime, 2f * Time.deltaTime);
        }
        speed = _handBrake ? 0f : Mathf.Clamp(speed + change, -topSpeed / 4f, topSpeed);
        var angles = transform.eulerAngles;
        transform.rotation = Quaternion.Euler(angles.x, angles.y + _steer * 45f * Time.deltaTime * speed / topSpeed, angles.z);
        body.velocity = transform.forward * speed;
    }
}
