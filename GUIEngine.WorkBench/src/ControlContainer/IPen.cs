/*
 * Describes a drawing pen: width, colour or brush, caps, joins, dashes, alignment, and a transform
 * of its own. The transform can be replaced as a whole through Transform, cleared with
 * ResetTransform, or built up step by step with the Transform methods, whose MatrixOrder overloads
 * choose the side each step is composed on. SetLineCap sets all three caps in one call.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IPen
	{
		float MiterLimit { get;set;}
		float Width { get;set;}

		LineCap StartCap { get;set;}
		LineCap EndCap { get;set;}
		DashCap DashCap { get;set;}

		LineJoin LineJoin { get;set;}

		ICustomLineCap CustomStartCap { get;set;}
		ICustomLineCap CustomEndCap { get;set;}

		PenAlignment Alignment { get;set;}
		IMatrix Transform { get;set;}


		PenType PenType { get;}
		IColor Color { get;set;}
		IBrush Brush { get;set;}
		DashStyle DashStyle { get;set;}
		float DashOffset { get;set;}
		float[] DashPattern { get;set;}
		float[] CompoundArray { get;set;}

		object Clone ();

		void Dispose();


		void SetLineCap(LineCap startCap, LineCap endCap, DashCap dashCap);


		void ResetTransform();
		void MultiplyTransform(IMatrix matrix); 
		void MultiplyTransform(IMatrix matrix, MatrixOrder order);
		void TranslateTransform(float dx, float dy);
		void TranslateTransform(float dx, float dy, MatrixOrder order);
		void ScaleTransform(float sx, float sy);
		void ScaleTransform(float sx, float sy, MatrixOrder order);
		void RotateTransform(float angle);
		void RotateTransform(float angle, MatrixOrder order);

		bool Equals(Object obj);
	}
}
