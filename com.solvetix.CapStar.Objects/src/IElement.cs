/*
 * Contract that each element object implements so callers can drive all element kinds through one
 * set of calls. SsWriteElementForces.WriteMain calls WMFss on every element of a group whose
 * SaveResult is positive, passing the writer itself so the element can hand its data to it.
 */
using System.Windows.Forms;
using com.solvetix.UtilG;

namespace com.solvetix.CapStar.Objects
{
	public interface IElement 
	{
		string	GetName();
		int		GetIMEM();

		void	Init(int[]   na, int iel); // preprocess
		void	Evnt(double[]  q, ref double efac, ref int iev);
		void	Rint(double[] q, double[] vel, double[] fe, double[] fd, double time, int IFLAG);
		void	Rdyn(double[]  vel, double[]  acc, double[]  fz, double c7, double c8);
		void	Outs(int kpr, double time, ref bool pTitle);
		void	Mdse(double[]  dvele);
		void	Stat(double[] q, double[] vel, double[] acc, double time);
		void	Stif(int istep, double cdko, double cdkt, double[] fk, int istfc);
		void	WMFss(SsWriteElementForces file);
		void	WMFNew(WriteBinary file);
		void	WriteBasic(WriteBinary file);

		int		GetKST();
		int[]	GetLM();
		IElement DuplicateObject();
		int			GroupType();
		int			NODF();
		void		SetAll(object o);
		void		SetStatOnly(object o);
		void		Update(object o);
		void		UpdateState(object o);
		void		UpdateStiffness(object o);
	}
}
