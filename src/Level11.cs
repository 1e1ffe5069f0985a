using UnityEngine;

public class Level11 : levl2
{
}
