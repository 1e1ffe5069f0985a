using UnityEngine;

public class Level10 : levl2
{
}
