using UnityEngine;

//-----------------------------
//管理シーン：TutorialPlay
//-----------------------------
public class EnemyTutorialCarBlue01 : Enemy11SmallCarBlue
{
}
//-----------------------------
//管理シーン：TutorialPlay
//-----------------------------
public class EnemyTutorialCarBlue02 : Enemy24SmallCarBlue
{
}
