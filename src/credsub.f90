! The native calculation behind Form1's Calculate button, exported as CREDSUB of credsub.dll.
! theta is the true log relative risk and phi = u*theta, positive in the direction anticipated.
! The prior on phi puts 0.5 on phi = 0, 0.35 on phi > 0 and 0.15 on phi < 0, each side a
! half-normal of scale tau; b = ln(rr) is normal about theta with the standard error s that the
! confidence interval implies. Double precision inside, single precision out.
subroutine credsub(rr, cil, cih, ipn, indnonlnrm, exprr, xxcil, xxcih, ipnew, plt0val, p0tot, pgt0val) &
        bind(C, name='CREDSUB')
    use, intrinsic :: iso_c_binding
    implicit none
    real(c_float), intent(in) :: rr, cil, cih
    integer(c_int), intent(in) :: ipn
    integer(c_int), intent(out) :: indnonlnrm, ipnew
    real(c_float), intent(out) :: exprr, xxcil, xxcih, plt0val, p0tot, pgt0val

    real(c_double), parameter :: pz = 0.5d0, ppos = 0.35d0, pneg = 0.15d0, tau = 0.5d0
    real(c_double) :: b, s, dl, dh, u, z, v, mu, sg, m0, mp, mm, tm, wp, wm, p0, e

    b = log(dble(rr))
    s = (log(dble(cih)) - log(dble(cil))) / (2d0 * 1.959964d0)

    ! Lognormal check: on the log scale the interval should lie near evenly about rr.
    dl = log(dble(rr) / dble(cil))
    dh = log(dble(cih) / dble(rr))
    indnonlnrm = 0
    if (abs(dh - dl) <= 0.1d0 * (dh + dl)) indnonlnrm = 1

    ! u is the sign of theta that was anticipated.
    u = ipn
    if (rr < 1) u = -ipn
    z = u * b

    ! Marginal weights of phi = 0, phi > 0 and phi < 0 given z.
    v = tau**2 + s**2
    mu = z * tau**2 / v
    sg = tau * s / sqrt(v)
    m0 = pz * dn(z, s**2)
    wp = 2d0 * ppos * dn(z, v)
    wm = 2d0 * pneg * dn(z, v)
    mp = wp * cnd(mu / sg)
    mm = wm * cnd(-mu / sg)
    tm = m0 + mp + mm
    p0 = m0 / tm
    wp = wp / tm
    wm = wm / tm
    p0tot = p0
    pgt0val = mp / tm
    plt0val = mm / tm

    ! E[exp(theta)]: the mass at 0 gives 1, each side a cut lognormal moment.
    e = exp(u * mu + sg**2 / 2d0)
    exprr = p0 + wp * e * cnd((mu + u * sg**2) / sg) + wm * e * cnd(-(mu + u * sg**2) / sg)

    xxcil = exp(quant(0.025d0))
    xxcih = exp(quant(0.975d0))

    ipnew = ipn
    if ((rr - 1) * (exprr - 1) < 0) ipnew = -ipn
    if (rr == 1) ipnew = 1

contains

    ! Normal density of mean 0 and variance vr.
    real(c_double) function dn(x, vr)
        real(c_double), intent(in) :: x, vr
        dn = exp(-x**2 / (2d0 * vr)) / sqrt(2d0 * acos(-1d0) * vr)
    end function dn

    ! Standard normal distribution function.
    real(c_double) function cnd(x)
        real(c_double), intent(in) :: x
        cnd = 0.5d0 * erfc(-x / sqrt(2d0))
    end function cnd

    ! P(theta <= t). The continuous part is taken on phi <= u*t (u = 1) or phi >= u*t (u = -1);
    ! the mass at 0 counts once t >= 0 either way.
    real(c_double) function cdf(t)
        real(c_double), intent(in) :: t
        real(c_double) :: x, c
        x = u * t
        c = wm * cnd((min(x, 0d0) - mu) / sg) + wp * max(0d0, cnd((x - mu) / sg) - cnd(-mu / sg))
        if (u < 0) c = 1d0 - p0 - c
        cdf = c
        if (t >= 0) cdf = c + p0
    end function cdf

    ! Smallest t with P(theta <= t) >= p, by bisection on [-30, 30]. The first midpoint is 0, so
    ! where the mass at 0 covers p the bound stays exactly 0.
    real(c_double) function quant(p)
        real(c_double), intent(in) :: p
        real(c_double) :: lo, hi, mid
        integer :: i
        lo = -30d0
        hi = 30d0
        do i = 1, 100
            mid = (lo + hi) / 2d0
            if (cdf(mid) >= p) then
                hi = mid
            else
                lo = mid
            end if
        end do
        quant = hi
    end function quant

end subroutine credsub
