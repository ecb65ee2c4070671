/*
 * Holds template buttons that other elements pass to SetIcon for slot backgrounds such as lock,
 * add and empty, plus three meridian states.
 */
using UnityEngine;

public class UIElemIconBorderTempate : MonoBehaviour {

    [AutoAssign] public UIButton iconBgBtn;
    [AutoAssign] public UIButton iconGoldenBtn;
    [AutoAssign] public UIButton iconAddBgBtn;
    [AutoAssign] public UIButton iconLockBgBtn;
    [AutoAssign] public UIButton iconCardNormal;
    [AutoAssign] public UIButton iconCardGray;
    [AutoAssign] public UIButton iconCardEmpty;
    [AutoAssign] public UIButton iconLockMeridian; //锁住的经络
    [AutoAssign] public UIButton iconOpenMeridian; //开启的经络
    [AutoAssign] public UIButton iconActiveMeridian; //激活的经络
}
