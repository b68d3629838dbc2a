 //  ==================================== 
 //  ChartDirector Class 
 //  ==================================== 
 using System;

namespace ChartDirector.Internal
{
/// <summary>
/// A 'QrDecomposition' object factors a matrix into an orthogonal matrix Q and an upper triangular matrix R using
/// Householder reflections. It is used for solving linear systems in the least squares sense.
/// </summary>
internal class QrDecomposition
{
    // The factored matrix. The part on and below the diagonal holds the Householder vectors, the part above the
    // diagonal holds R.
    private double[][] qr;

    // The number of rows and columns of the matrix
    private int rowCount;
    private int columnCount;

    // The diagonal of R
    private double[] rDiagonal;

    /// <summary>
    /// Factors the given matrix. The matrix is modified in place.
    /// </summary>
    internal QrDecomposition(double[][] matrix)
    {
        // No copy is made; the caller's jagged array is overwritten with the factorization.
        qr = matrix;
        rowCount = matrix.Length;
        columnCount = matrix[0].Length;
        rDiagonal = new double[columnCount];

        int column;
        for (column = 0; column < columnCount; ++column)
        {
            // Compute the norm of the column below the diagonal, scaled to avoid overflow
            double scale = 0d;
            int row;
            // Dividing by the largest absolute entry before squaring keeps the sum of squares from
            // overflowing or underflowing.
            for (row = column; row < rowCount; ++row)
                scale = Math.Max(scale, Math.Abs(qr[row][column]));

            double norm = 0d;
            if (scale > 0d)
            {
                for (row = column; row < rowCount; ++row)
                {
                    double scaled = qr[row][column] / scale;
                    norm = norm + scaled * scaled;
                }
                norm = scale * Math.Sqrt(norm);
            }

            if (norm != 0d)
            {
                // Form the Householder vector for this column
                if (qr[column][column] < 0d)
                    norm = -norm;
                for (row = column; row < rowCount; ++row)
                    qr[row][column] /= norm;
                // After the division the diagonal entry lies in [1, 2], so the divisions by it
                // later are never by zero.
                qr[column][column] += 1d;

                // Apply the transformation to the remaining columns
                int other;
                for (other = column + 1; other < columnCount; ++other)
                {
                    double sum = 0d;
                    for (row = column; row < rowCount; ++row)
                        sum = sum + qr[row][column] * qr[row][other];
                    sum = -sum / qr[column][column];
                    for (row = column; row < rowCount; ++row)
                        qr[row][other] += sum * qr[row][column];
                }
            }

            // A zero here marks a column that depends on earlier ones; IsFullRank and the back
            // substitution in Solve read this value.
            rDiagonal[column] = -norm;
        }
    }

    /// <summary>
    /// Returns true if R, and hence the matrix, has full rank.
    /// </summary>
    internal bool IsFullRank()
    {
        int column;
        for (column = 0; column < columnCount; ++column)
        {
            if (rDiagonal[column] == 0d)
                return false;
        }
        return true;
    }

    /// <summary>
    /// Returns the Householder vectors, which are the lower trapezoidal part of the factored matrix.
    /// </summary>
    internal double[][] GetQ()
    {
        double[][] result = new double[rowCount][];
        int row;
        for (row = 0; row < rowCount; ++row)
        {
            double[] target = result[row] = new double[columnCount];
            double[] source = qr[row];
            int column;
            for (column = 0; column < columnCount; ++column)
            {
                if (row >= column)
                    target[column] = source[column];
                else
                    target[column] = 0d;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns the upper triangular factor R.
    /// </summary>
    internal double[][] GetR()
    {
        double[][] result = new double[columnCount][];
        int row;
        for (row = 0; row < columnCount; ++row)
        {
            double[] target = result[row] = new double[columnCount];
            int column;
            for (column = 0; column < columnCount; ++column)
            {
                if (row < column)
                    target[column] = qr[row][column];
                else if (row == column)
                    target[column] = rDiagonal[row];
                else
                    target[column] = 0d;
            }
        }
        return result;
    }

    /// <summary>
    /// Generates the orthogonal factor Q from the Householder vectors.
    /// </summary>
    internal double[][] GetInverse()
    {
        double[][] result = new double[rowCount][];
        int row;
        for (row = 0; row < rowCount; ++row)
            result[row] = new double[columnCount];

        int column;
        // Reflections are applied from the last column back to the first, so each column starts as
        // an identity column and then gets every reflection that affects it.
        for (column = columnCount - 1; column >= 0; --column)
        {
            for (row = 0; row < rowCount; ++row)
                result[row][column] = 0d;
            result[column][column] = 1d;

            int other;
            for (other = column; other < columnCount; ++other)
            {
                // A zero diagonal means no reflection was stored for this column, and it is
                // skipped.
                if (qr[column][column] != 0d)
                {
                    double sum = 0d;
                    for (row = column; row < rowCount; ++row)
                        sum = sum + qr[row][column] * result[row][other];
                    sum = -sum / qr[column][column];
                    for (row = column; row < rowCount; ++row)
                        result[row][other] += sum * qr[row][column];
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Finds the least squares solution of the linear system with the given right hand side. The right hand side
    /// array is modified in place.
    /// </summary>
    internal double[] Solve(double[] values)
    {
        // Compute Q transpose times the right hand side
        int column;
        int row;
        for (column = 0; column < columnCount; ++column)
        {
            double sum = 0d;
            for (row = column; row < rowCount; ++row)
                sum = sum + qr[row][column] * values[row];
            // This divides by the Householder diagonal without a check, so a zero column (norm 0)
            // gives NaN; call Solve only when IsFullRank is true.
            sum = -sum / qr[column][column];
            for (row = column; row < rowCount; ++row)
                values[row] += sum * qr[row][column];
        }

        // Solve R * x = Q transpose * b by back substitution
        for (column = columnCount - 1; column >= 0; --column)
        {
            // Dividing by a zero R diagonal gives infinity or NaN.
            values[column] /= rDiagonal[column];
            for (row = 0; row < column; ++row)
                values[row] -= values[column] * qr[row][column];
        }

        // values is changed in place; only its first columnCount entries, the coefficients, are
        // copied out.
        double[] result = new double[columnCount];
        for (column = 0; column < columnCount; ++column)
            result[column] = values[column];
        return result;
    }
}
}
