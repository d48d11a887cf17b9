/*
 * Collects vertex lists and keeps parallel per-entry counts and primitive types, plus a running
 * vertex total.
 */
namespace com.solvetix.Rendering{
    using System;
    using Microsoft.DirectX.Direct3D;	

	using System.Collections;
/// <summary>
/// 面板集合
/// </summary>
public class PanelsList{
	public PanelsList(){}
	public System.Collections.ArrayList PNList =new ArrayList();
	public System.Collections.ArrayList PNCounts=new ArrayList();
	public System.Collections.ArrayList PNTypes=new ArrayList();
	public int	TotalCount=0;
	
	public void Clear(){
			PNList.Clear();
			PNCounts.Clear();
			PNTypes.Clear();
			TotalCount=0;
	}
	/// <summary>
	/// Null or empty lists are skipped, so the three lists stay the same length and TotalCount
	/// equals the sum of PNCounts.
	/// </summary>
	public void Add(System.Collections.ArrayList pnList1,PrimitiveType type){
		if(pnList1!=null && pnList1.Count>0){
			PNList.Add(pnList1);
			PNCounts.Add(pnList1.Count);
			PNTypes.Add(type);
			TotalCount+=pnList1.Count;
		}
	}
}
}
