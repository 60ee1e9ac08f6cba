using UnityEngine;

/// <summary>
/// Traffic: drives its path of PathScript at a set speed while HideIfNotVisible keeps it enabled.
/// </summary>
public class CivilianCar : MonoBehaviour
{
    [SerializeField] private int _path;
    [SerializeField] private float _speed;
    private int _point;

    void Update()
    {
        _point = PathScript.Instance.Interfaces[_path].Move(transform, _point, _speed * Time.deltaTime);
    }
}
