/*
 * Declares saving and lookup of color compensation matrices by DyeSet, pairing each call with a
 * Try form that returns a bool and hands its data back through an out parameter.
 */
namespace ZenraBex
{
    using System.Collections;
    using System.Collections.Generic;

    using ZenraBex;

    public interface IColorCompensationMatrixManager
    {
        void Save(
            ColorCompensationMatrix matrix
            );

        bool TrySave(
            ColorCompensationMatrix matrix
            );


        ColorCompensationMatrix GetMatrix( DyeSet dyeSet );

        bool TryGetMatrix(
            DyeSet dyeSet,
            out ColorCompensationMatrix colorCompensationMatrix
            );


        IList<ColorCompensationMatrix> GetSupportedMatrices();

        bool TryGetSupportedMatrices(
            out IList<ColorCompensationMatrix> supportedMatrices
            );
    }
}
