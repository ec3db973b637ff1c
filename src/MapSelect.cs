/*
 * Fills one map card in Init and reports its id through Click when OnBtnClick runs. A locked map
 * is blackened and shows the number of stars it needs, and the first starNum star images turn
 * white.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MapSelect:MonoBehaviour
{
	public Action<int> Click;//Map点击事件
	private int   id;//地图编号

	//已解锁
	public Image[] stars;//星星
	public Text mapName;//地图名字
	public Text modeName;//模式名字

	//未解锁
	public Text txtNeedStar;//解锁所需星星数目
	public Image img;//地图底纹

	public void Init(int id,string name,string modename,int starNum,int needStars,bool locked)
	{
		this.id=id;
		modeName.text=modename;
		mapName.text=name;
		if(locked)
		{
			img.color=Color.black;
			txtNeedStar.transform.parent.gameObject.SetActive(true);
			txtNeedStar.text=needStars.ToString();
		}
		for (int i=0;i<starNum;i++)
		{
			stars[i].color=Color.white;
		}
	}
	public void OnBtnClick(){
		Click(id);
	}
}
