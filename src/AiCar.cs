using UnityEngine;

/// <summary>
/// The thief: drives its path of PathScript at a set speed.
/// </summary>
public class AiCar : MonoBehaviour
{
    public static AiCar Instance;
    [SerializeField] private int _path;
    [SerializeField] private float _speed;
    private int _point;

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        _point = PathScript.Instance.Interfaces[_path].Move(transform, _point, _speed * Time.deltaTime);
    }
}
