/*
 * Builds a row of pickup nodes, either money (or score in one stage mode) or energy, from pooled
 * prefabs. It lays them out along a straight line or cubic Bezier arcs, and saves or loads the
 * row's settings as XML or as a binary stream. OnSpawned creates the first node, and
 * ShowHideListObject shows the first iNum nodes, creating more when the list is short.
 * UpdateListPosition then places them; in editor mode Update repeats this every frame and reacts
 * to edits of count or type. Each node reports its own deletion through a callback that removes it
 * from the active list, and OnDespawned hands nodes back to the buffer.
 */
using UnityEngine;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using dradevan.Tools;

public class ME_MoneyList : MonoBehaviour
{
	/// <summary>
	/// The chosen Type decides which list, parent object and prefab are used; GetList, ChangeList,
	/// UpdateListPosition and GetListNodePrefabName all switch on it.
	/// </summary>
	public enum Type : int
	{
		Money = 0,
		Energy = 1,
	}
	public Type type;
	/// <summary>
	/// Type last seen by Update; a mismatch makes the editor Update swap parents and re-show the
	/// nodes.
	/// </summary>
	private Type prevType;
	public GameObject objMoney;
	public GameObject objEnergy;
	public GameObject objMoneyParent;
	public GameObject objEnergyParent;
	public GameObject objScoreParent;
	/// <summary>
	/// Count last shown by the editor Update; it starts at 0, so the first editor frame with iNum
	/// of at least 1 calls ShowHideListObject.
	/// </summary>
	private int iPrevNum;

	/// <summary>
	/// Sideways shift reached at the far end of the row, applied in proportion to each node's
	/// forward distance.
	/// </summary>
	public float fHorizonMove;

	List<dradevan.Item.ItemNode> listMoney = new List<dradevan.Item.ItemNode>();
	List<dradevan.Item.ItemNode> listEnery = new List<dradevan.Item.ItemNode>();
	List<dradevan.Item.ItemNode> listScore = new List<dradevan.Item.ItemNode>();

	/// <summary>
	/// Number of nodes laid out; ShowHideListObject overwrites it, and SerializeStream stores it as
	/// one byte.
	/// </summary>
	public int iNum = 8;
	public float fBaseLength = 8f;
	public float fHeight = 3.5f;
	public enum Enum_ListType : int
	{
		StrightLine = 0,
		Bridge = 1,
		HalfBridge = 2,
		InversehalfBridge = 3,
	}
	public Enum_ListType eListType = Enum_ListType.Bridge;
	/// <summary>
	/// Multiplies the forward direction, so the row spans fBaseLength * fScaleOfLength along local
	/// z; Deserialize replaces a negative value with 1 and switches to InversehalfBridge.
	/// </summary>
	[HideInInspector]
	public float fScaleOfLength = 1f;
	/// <summary>
	/// Fraction of fHeight by which the second Bezier control point rises above the start;
	/// fPtControl3 pulls the third point back from the end by that fraction of fBaseLength.
	/// </summary>
	public float fPtControl2 = 0.5f;
	public float fPtControl3 = 0.6f;

	void Start()
	{
	}
	/// <summary>
	/// Records the type so the editor Update sees no change, then creates one node without counting
	/// it in iNum.
	/// </summary>
	void OnSpawned()
	{
		this.prevType = this.type;
		CreateNode(false);
	}
	/// <summary>
	/// Walks each list from the end and returns only nodes in the Free delete state to the buffer;
	/// nodes in other states are just dropped when the lists are cleared.
	/// </summary>
	void OnDespawned()
	{
		int i = 0;
		i = this.listMoney.Count - 1;
		for (; i >= 0; i--)
		{
			if (this.listMoney[i].enumDeleteState == (ushort)dradevan.Item.Enum_ItemNodeDeleteState.Free)
			{
				this.listMoney[i].AddToBuffer(true);
			}
		}
		i = this.listEnery.Count - 1;
		for (; i >= 0; i--)
		{
			if (this.listEnery[i].enumDeleteState == (ushort)dradevan.Item.Enum_ItemNodeDeleteState.Free)
			{
				this.listEnery[i].AddToBuffer(true);
			}
		}
		i = this.listScore.Count - 1;
		for (; i >= 0; i--)
		{
			if (this.listScore[i].enumDeleteState == (ushort)dradevan.Item.Enum_ItemNodeDeleteState.Free)
			{
				this.listScore[i].AddToBuffer(true);
			}
		}
		this.listScore.Clear();
		this.listMoney.Clear();
		this.listEnery.Clear();
		this.iNum = 0;
	}

	//从缓冲池取节点
	void CreateNode(bool addNum)
	{
		// Takes one prefab instance for the current type, parents it at the local origin with unit
		// scale, names it by its zero-padded index (12 existing nodes give "012"), registers its
		// ItemNode and bumps the stage total; addNum also raises iNum.
		GameObject objCreate = null;
		GameObject objListParent = null;
		List<dradevan.Item.ItemNode> listCertainList = null;
		Transform tfOri = null;
		switch (this.type)
		{
			case Type.Money:
				// In the 欢乐无尽 stage mode the Money type loads the score prefab but still keeps it
				// in listMoney under objMoneyParent.
				if (ConstValue.attrStageMode == Enum_StageMode.欢乐无尽)
				{
					tfOri = ObjectManager.LoadPrefab("Item", "Item_Score");
				}
				else
				{
					tfOri = ObjectManager.LoadPrefab("Item", "Item_Money");
				}
				objListParent = this.objMoneyParent;
				listCertainList = this.listMoney;
				// The stage totals are raised by one for each node created.
				GodBLL.iJinBi_InStage += 1;
				break;
			case Type.Energy:
				tfOri = ObjectManager.LoadPrefab("Item", "Item_Energy");
				objListParent = this.objEnergyParent;
				listCertainList = this.listEnery;
				GodBLL.iNengLiang_InStage += 1;
				break;
		}
		if (tfOri != null)
			objCreate = tfOri.gameObject;
		if (objCreate != null)
		{
			objCreate.SetActive(true);
			objCreate.transform.parent = objListParent.transform;
			objCreate.transform.localPosition = Vector3.zero;
			objCreate.transform.localScale = Vector3.one;
			objCreate.name = listCertainList.Count.ToString("000");
			dradevan.Item.ItemNode itemNode = objCreate.GetComponent<dradevan.Item.ItemNode>();
			if (itemNode != null)
			{
				listCertainList.Add(itemNode);
				// The callback goes through DestroyListNode, which removes the node from the list
				// of the type current at deletion time.
				itemNode.OnDeleItemHuXing = DestroyListNode;
			}
			if (addNum)
				iNum++;
		}
	}

	void DestroyListNode(dradevan.Item.ItemNode node)
	{
		List<dradevan.Item.ItemNode> listCertainList = GetList();
		if (listCertainList != null)
		{
			// Remove on a list that doesn't hold the node changes nothing.
			listCertainList.Remove(node);
		}
	}

	List<dradevan.Item.ItemNode> GetList()
	{
		List<dradevan.Item.ItemNode> listCertainList = null;
		switch (this.type)
		{
			case Type.Energy:
				listCertainList = this.listEnery;
				break;
			case Type.Money:
				listCertainList = this.listMoney;
				break;
		}
		return listCertainList;
	}


	/// <summary>
	/// Activates the first showNum nodes, deactivates the rest and creates any that are missing.
	/// With 5 nodes and showNum 8, all 5 stay active and 3 are created; the last line sets iNum to
	/// showNum whatever CreateNode added.
	/// </summary>
	void ShowHideListObject(int showNum)
	{
		List<dradevan.Item.ItemNode> listCertainList = GetList();

		for (int i = 0; i < listCertainList.Count; i++)
		{
			if (i < showNum)
			{
				listCertainList[i].gameObject.SetActive(true);
			}
			else
			{
				listCertainList[i].gameObject.SetActive(false);
			}
		}
		if (listCertainList.Count < showNum)
		{
			int length = showNum - listCertainList.Count;
			for (int i = 0; i < length; i++)
			{
				CreateNode(true);
			}
		}
		iNum = showNum;
	}

	/// <summary>
	/// Runs only in editor mode, where iNum is clamped to 1..30 and the row is laid out again every
	/// frame.
	/// </summary>
	void Update()
	{
		if (ConstValue.isEditorModel)
		{
			iNum = Mathf.Clamp(iNum, 1, 30);
			if (this.iPrevNum != this.iNum)
			{
				ShowHideListObject(iNum);
				this.iPrevNum = this.iNum;
			}
			if (this.prevType != this.type)
			{
				ChangeList();
				ShowHideListObject(iNum);
				this.prevType = this.type;
			}

			UpdateListPosition();
		}
	}

	/// <summary>
	/// Shows only the parent of the current type; the score parent is hidden in both cases.
	/// </summary>
	void ChangeList()
	{

		switch (this.type)
		{
			case Type.Energy:
				this.objScoreParent.SetActive(false);
				this.objMoneyParent.SetActive(false);
				this.objEnergyParent.SetActive(true);
				break;
			case Type.Money:
				this.objScoreParent.SetActive(false);
				this.objMoneyParent.SetActive(true);
				this.objEnergyParent.SetActive(false);
				break;
		}
	}
	/// <summary>
	/// Places the first iNum nodes in local space; fewer than two nodes returns early, which also
	/// keeps i / (iNum - 1) from dividing by zero. The list must hold at least iNum nodes.
	/// </summary>
	void UpdateListPosition()
	{
		List<dradevan.Item.ItemNode> listCertainList = null;
		switch (this.type)
		{
			case Type.Energy:
				listCertainList = this.listEnery;
				break;
			case Type.Money:
				listCertainList = this.listMoney;
				break;
		}

		int iRealNum = iNum;
		if (iRealNum <= 1)
			return;
		Vector3 v3StartPos = Vector3.zero;
		Vector3 v3FowardDir = Vector3.forward * fScaleOfLength;
		Vector3 v3UpDir = Vector3.up;
		int i = 0;
		switch (this.eListType)
		{
			case Enum_ListType.StrightLine:
				for (i = 0; i < iRealNum; i++)
					listCertainList[i].transform.localPosition = v3StartPos + v3FowardDir * fBaseLength * (float)i / (float)(iRealNum - 1);
				break;
			case Enum_ListType.Bridge:
				for (i = 0; i < iRealNum; i++)
				{
					// The first half climbs a curve over half the length and the second half
					// mirrors it from the far end. With iNum 5, t runs 0, .25, .5, .75, 1; node 2
					// gets GetPosAtT(1), the peak at half length, and node 4 gets GetPosAtT(0)
					// from the far end, the end point.
					float t = (float)i / (float)(iRealNum - 1);
					//列表t大于等于0.5时是对称于t小于0.5的列表的
					if (t <= 0.5f)
						listCertainList[i].transform.localPosition = GetPosAtT(t * 2f, v3StartPos, v3UpDir, v3FowardDir / 2f);
					else
						listCertainList[i].transform.localPosition = GetPosAtT((1f - t) * 2f, v3StartPos + v3FowardDir * fBaseLength, v3UpDir, -v3FowardDir / 2f);
				}

				break;
			case Enum_ListType.HalfBridge:
				for (i = 0; i < iRealNum; i++)
				{
					float t = (float)i / (float)(iRealNum - 1);
					// One rising curve from the start, reaching fHeight at the full length.
					listCertainList[i].transform.localPosition = GetPosAtT(t, v3StartPos, v3UpDir, v3FowardDir);
				}
				break;
			case Enum_ListType.InversehalfBridge:
				for (i = 0; i < iRealNum; i++)
				{
					float t = (float)i / (float)(iRealNum - 1);
					// The curve starts at the far end and runs back, so node 0 sits on the ground
					// at the far end and the last node sits at fHeight above the start.
					listCertainList[i].transform.localPosition = GetPosAtT(t, v3StartPos + v3FowardDir * fBaseLength, v3UpDir, -v3FowardDir);
				}
				break;
		}


		Vector3 v3HorizonRight = Vector3.right;
		for (i = 0; i < iRealNum; i++)
		{
			// The offset is fHorizonMove times the node's forward fraction of the row. With
			// fHorizonMove 2, z 4 and length 8, the node moves 1 unit to the right.
			float fDot = Vector3.Dot(listCertainList[i].transform.localPosition - v3StartPos, Vector3.forward);
			float fT = fDot / (fBaseLength * fScaleOfLength);
			float fOffset = fHorizonMove * fT;
			listCertainList[i].transform.localPosition = listCertainList[i].transform.localPosition + v3HorizonRight * fOffset;
		}
	}

	/// <summary>
	/// Returns the first node's prefab name, or an empty string when the list has no nodes.
	/// </summary>
	public string GetListNodePrefabName()
	{
		List<dradevan.Item.ItemNode> listCertainList = null;
		switch (this.type)
		{
			case Type.Energy:
				listCertainList = this.listEnery;
				break;
			case Type.Money:
				listCertainList = this.listMoney;
				break;
		}
		if (listCertainList.Count == 0)
			return string.Empty;
		return listCertainList[0].strPrefabName;
	}

	/// <summary>
	/// Evaluates a cubic Bezier from posStart to an end fHeight up and fBaseLength along dirFoward.
	/// Control2 rises fHeight * fPtControl2 above the start (3.5 * 0.5 = 1.75), and control3 sits
	/// at full height, set back by fPtControl3 of the length. At t 0.5 the weights are 1/8, 3/8,
	/// 3/8, 1/8. Bridge passes half the forward vector, so it peaks at half length.
	/// </summary>
	Vector3 GetPosAtT(float fT, Vector3 posStart, Vector3 dirUp, Vector3 dirFoward)
	{
		Vector3 posControl2 = posStart + dirUp * fHeight * fPtControl2;
		Vector3 posControl3 = posStart + dirUp * fHeight + dirFoward * fBaseLength - dirFoward * fBaseLength * fPtControl3;
		Vector3 posEnd = posStart + dirUp * fHeight + dirFoward * fBaseLength;
		Vector3 v3Now = (1f - fT) * (1f - fT) * (1f - fT) * posStart;
		v3Now += 3f * (1f - fT) * (1f - fT) * fT * posControl2;
		v3Now += 3f * (1f - fT) * fT * fT * posControl3;
		v3Now += fT * fT * fT * posEnd;
		return v3Now;
	}

	/// <summary>
	/// Appends one Node element and writes floats with the invariant culture, so they parse back
	/// regardless of locale; the attribute names match what Deserialize reads.
	/// </summary>
	public void Serialize(XmlDocument doc, XmlElement root)
	{
		XmlElement nodeElement = doc.CreateElement("Node");

		XmlAttribute attribute = doc.CreateAttribute("Type");
		attribute.Value = "ME_MoneyList";
		nodeElement.Attributes.Append(attribute);

		attribute = doc.CreateAttribute("ListType");
		attribute.Value = this.type.ToString();
		nodeElement.Attributes.Append(attribute);

		attribute = doc.CreateAttribute("Num");
		attribute.Value = this.iNum.ToString();
		nodeElement.Attributes.Append(attribute);

		attribute = doc.CreateAttribute("fBaseLength");
		attribute.Value = this.fBaseLength.ToString(System.Globalization.CultureInfo.InvariantCulture);
		nodeElement.Attributes.Append(attribute);

		attribute = doc.CreateAttribute("fHeight");
		attribute.Value = this.fHeight.ToString(System.Globalization.CultureInfo.InvariantCulture);
		nodeElement.Attributes.Append(attribute);

		attribute = doc.CreateAttribute("Enum_ListType");
		attribute.Value = this.eListType.ToString();
		nodeElement.Attributes.Append(attribute);

		attribute = doc.CreateAttribute("fScaleOfLength");
		attribute.Value = this.fScaleOfLength.ToString(System.Globalization.CultureInfo.InvariantCulture);
		nodeElement.Attributes.Append(attribute);

		attribute = doc.CreateAttribute("fPtControl2");
		attribute.Value = this.fPtControl2.ToString(System.Globalization.CultureInfo.InvariantCulture);
		nodeElement.Attributes.Append(attribute);

		attribute = doc.CreateAttribute("fPtControl3");
		attribute.Value = this.fPtControl3.ToString(System.Globalization.CultureInfo.InvariantCulture);
		nodeElement.Attributes.Append(attribute);

		attribute = doc.CreateAttribute("fHorizonMove");
		attribute.Value = this.fHorizonMove.ToString(System.Globalization.CultureInfo.InvariantCulture);
		nodeElement.Attributes.Append(attribute);

		root.AppendChild(nodeElement);
	}

	/// <summary>
	/// A missing or malformed required attribute makes Parse throw; fHorizonMove is optional and
	/// keeps its current value when absent. Afterwards the parents are switched, nodes are shown
	/// and the component is enabled.
	/// </summary>
	public void Deserialize(XmlElement root, float version)
	{
		string valueType = root.GetAttribute("ListType");
		this.type = (Type)System.Enum.Parse(typeof(Type), valueType);
		valueType = root.GetAttribute("Num");
		this.iNum = int.Parse(valueType);
		valueType = root.GetAttribute("fBaseLength");
		this.fBaseLength = float.Parse(valueType, System.Globalization.CultureInfo.InvariantCulture);
		valueType = root.GetAttribute("fHeight");
		this.fHeight = float.Parse(valueType, System.Globalization.CultureInfo.InvariantCulture);
		valueType = root.GetAttribute("Enum_ListType");
		this.eListType = (Enum_ListType)System.Enum.Parse(typeof(Enum_ListType), valueType);
		valueType = root.GetAttribute("fScaleOfLength");
		this.fScaleOfLength = float.Parse(valueType, System.Globalization.CultureInfo.InvariantCulture);
		if (fScaleOfLength < 0f)
		{
			fScaleOfLength = 1f;
			this.eListType = Enum_ListType.InversehalfBridge;
		}
		valueType = root.GetAttribute("fPtControl2");
		this.fPtControl2 = float.Parse(valueType, System.Globalization.CultureInfo.InvariantCulture);
		valueType = root.GetAttribute("fPtControl3");
		this.fPtControl3 = float.Parse(valueType, System.Globalization.CultureInfo.InvariantCulture);
		if (root.HasAttribute("fHorizonMove"))
		{
			valueType = root.GetAttribute("fHorizonMove");
			this.fHorizonMove = float.Parse(valueType, System.Globalization.CultureInfo.InvariantCulture);
		}
		ChangeList();
		ShowHideListObject(iNum);
		this.enabled = true;
	}

	/// <summary>
	/// The byte order is type, count, fBaseLength, fHeight, list type, fPtControl2, fPtControl3,
	/// fHorizonMove, and a reader must follow it; fScaleOfLength is not written. The byte cast
	/// keeps only the low 8 bits, so 300 would come back as 44.
	/// </summary>
	public void SerializeStream(BinaryWriter writer)
	{
		byte valueByte = (byte)this.type;
		writer.Write(valueByte);
		writer.Write((byte)this.iNum);
		writer.Write(this.fBaseLength);
		writer.Write(this.fHeight);
		valueByte = (byte)this.eListType;
		writer.Write(valueByte);
		writer.Write(this.fPtControl2);
		writer.Write(this.fPtControl3);
		writer.Write(this.fHorizonMove);
	}

	//把一些不需要序列化的也加上
	public void UpdateInGame()
	{
		// Repeats the tail of Deserialize and adds layout, because Update lays out the row only in
		// editor mode.
		ChangeList();
		ShowHideListObject(iNum);
		UpdateListPosition();
	}
}
